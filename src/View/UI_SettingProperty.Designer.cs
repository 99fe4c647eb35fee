namespace B1CustomPropertyMULTI.View
{
    partial class UI_SettingProperty
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を続ける場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip_Property = new System.Windows.Forms.ToolTip(this.components);
            this.btn_AddGroup = new System.Windows.Forms.Button();
            this.btn_RemoveGroup = new System.Windows.Forms.Button();
            this.btn_UpGroup = new System.Windows.Forms.Button();
            this.btn_DownGroup = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.btn_EditGroup = new System.Windows.Forms.Button();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_ApplyGroup = new System.Windows.Forms.Button();
            this.btn_ApplySelect = new System.Windows.Forms.Button();
            this.btn_ExtendSetting = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_AddSetting = new System.Windows.Forms.Button();
            this.btn_Rename = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_Duplicate = new System.Windows.Forms.Button();
            this.tb_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Control = new System.Windows.Forms.TableLayoutPanel();
            this.rb_None = new System.Windows.Forms.RadioButton();
            this.rb_Grouped = new System.Windows.Forms.RadioButton();
            this.rb_ShowAll = new System.Windows.Forms.RadioButton();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tab_Main = new System.Windows.Forms.TabControl();
            this.tab_Group = new System.Windows.Forms.TabPage();
            this.tb_SettingGroup = new System.Windows.Forms.TableLayoutPanel();
            this.dg_Group = new System.Windows.Forms.DataGridView();
            this.Group_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_Category = new System.Windows.Forms.DataGridView();
            this.Category_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_TypeGroup = new System.Windows.Forms.TableLayoutPanel();
            this.rb_TypeG = new System.Windows.Forms.RadioButton();
            this.rb_InstanceG = new System.Windows.Forms.RadioButton();
            this.tb_Group = new System.Windows.Forms.TableLayoutPanel();
            this.tab_Property = new System.Windows.Forms.TabPage();
            this.tb_SettingParam = new System.Windows.Forms.TableLayoutPanel();
            this.tb_GroupSetting = new System.Windows.Forms.TableLayoutPanel();
            this.cb_Group = new System.Windows.Forms.ComboBox();
            this.lb_GroupSetting = new System.Windows.Forms.Label();
            this.tb_Category = new System.Windows.Forms.TableLayoutPanel();
            this.lb_Category = new System.Windows.Forms.Label();
            this.cb_Category = new System.Windows.Forms.ComboBox();
            this.dg_Befor = new System.Windows.Forms.DataGridView();
            this.Property_Before = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_After = new System.Windows.Forms.DataGridView();
            this.Property_After = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Param_Mapping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Param_Font = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Param_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Param_Bold = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Param_Color = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tb_TypeParam = new System.Windows.Forms.TableLayoutPanel();
            this.rb_Type = new System.Windows.Forms.RadioButton();
            this.rb_Instance = new System.Windows.Forms.RadioButton();
            this.lb_Font = new System.Windows.Forms.Label();
            this.lb_Size = new System.Windows.Forms.Label();
            this.lb_Bold = new System.Windows.Forms.Label();
            this.lb_Color = new System.Windows.Forms.Label();
            this.cb_Font = new System.Windows.Forms.ComboBox();
            this.cb_Bold = new System.Windows.Forms.CheckBox();
            this.btn_Color = new System.Windows.Forms.Button();
            this.tb_Size = new System.Windows.Forms.TextBox();
            this.tb_Setting = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Setting = new System.Windows.Forms.ComboBox();
            this.nb_Record = new System.Windows.Forms.NumericUpDown();
            this.cb_Save = new System.Windows.Forms.ComboBox();
            this.lb_Record = new System.Windows.Forms.Label();
            this.tb_Main.SuspendLayout();
            this.tb_Control.SuspendLayout();
            this.tab_Main.SuspendLayout();
            this.tab_Group.SuspendLayout();
            this.tb_SettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Category)).BeginInit();
            this.tb_TypeGroup.SuspendLayout();
            this.tb_Group.SuspendLayout();
            this.tab_Property.SuspendLayout();
            this.tb_SettingParam.SuspendLayout();
            this.tb_GroupSetting.SuspendLayout();
            this.tb_Category.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Befor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_After)).BeginInit();
            this.tb_TypeParam.SuspendLayout();
            this.tb_Setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_Record)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_AddGroup
            // 
            this.btn_AddGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_AddGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Add;
            this.btn_AddGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_AddGroup.Location = new System.Drawing.Point(3, 0);
            this.btn_AddGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btn_AddGroup.Name = "btn_AddGroup";
            this.btn_AddGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_AddGroup.TabIndex = 2;
            this.toolTip_Property.SetToolTip(this.btn_AddGroup, "プロパティグループ追加");
            this.btn_AddGroup.UseVisualStyleBackColor = true;
            this.btn_AddGroup.Click += new System.EventHandler(this.Btn_AddGroup_Click);
            // 
            // btn_RemoveGroup
            // 
            this.btn_RemoveGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_RemoveGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Remove;
            this.btn_RemoveGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemoveGroup.Location = new System.Drawing.Point(3, 28);
            this.btn_RemoveGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btn_RemoveGroup.Name = "btn_RemoveGroup";
            this.btn_RemoveGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_RemoveGroup.TabIndex = 3;
            this.toolTip_Property.SetToolTip(this.btn_RemoveGroup, "プロパティグループ削除");
            this.btn_RemoveGroup.UseVisualStyleBackColor = true;
            this.btn_RemoveGroup.Click += new System.EventHandler(this.Btn_RemoveGroup_Click);
            // 
            // btn_UpGroup
            // 
            this.btn_UpGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_UpGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Up;
            this.btn_UpGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_UpGroup.Location = new System.Drawing.Point(3, 189);
            this.btn_UpGroup.Name = "btn_UpGroup";
            this.btn_UpGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_UpGroup.TabIndex = 4;
            this.toolTip_Property.SetToolTip(this.btn_UpGroup, "上");
            this.btn_UpGroup.UseVisualStyleBackColor = true;
            this.btn_UpGroup.Click += new System.EventHandler(this.Btn_UpGroup_Click);
            // 
            // btn_DownGroup
            // 
            this.btn_DownGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_DownGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Down;
            this.btn_DownGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_DownGroup.Location = new System.Drawing.Point(3, 219);
            this.btn_DownGroup.Name = "btn_DownGroup";
            this.btn_DownGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_DownGroup.TabIndex = 5;
            this.toolTip_Property.SetToolTip(this.btn_DownGroup, "下");
            this.btn_DownGroup.UseVisualStyleBackColor = true;
            this.btn_DownGroup.Click += new System.EventHandler(this.Btn_DownGroup_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Add.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Right;
            this.btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Add.Location = new System.Drawing.Point(411, 219);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(24, 23);
            this.btn_Add.TabIndex = 5;
            this.toolTip_Property.SetToolTip(this.btn_Add, "追加");
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Remove.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Left;
            this.btn_Remove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Remove.Location = new System.Drawing.Point(411, 249);
            this.btn_Remove.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(24, 23);
            this.btn_Remove.TabIndex = 6;
            this.toolTip_Property.SetToolTip(this.btn_Remove, "削除");
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.Btn_Remove_Click);
            // 
            // btn_EditGroup
            // 
            this.btn_EditGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_EditGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Edit;
            this.btn_EditGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_EditGroup.Location = new System.Drawing.Point(849, 32);
            this.btn_EditGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btn_EditGroup.Name = "btn_EditGroup";
            this.btn_EditGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_EditGroup.TabIndex = 7;
            this.toolTip_Property.SetToolTip(this.btn_EditGroup, "プロパティグループ編集");
            this.btn_EditGroup.UseVisualStyleBackColor = true;
            this.btn_EditGroup.Click += new System.EventHandler(this.Btn_EditGroup_Click);
            // 
            // btn_Up
            // 
            this.btn_Up.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Up.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Up;
            this.btn_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Up.Location = new System.Drawing.Point(849, 219);
            this.btn_Up.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(24, 23);
            this.btn_Up.TabIndex = 9;
            this.toolTip_Property.SetToolTip(this.btn_Up, "上");
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Down.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Down;
            this.btn_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Down.Location = new System.Drawing.Point(849, 249);
            this.btn_Down.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(24, 23);
            this.btn_Down.TabIndex = 10;
            this.toolTip_Property.SetToolTip(this.btn_Down, "下");
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
            // 
            // btn_ApplyGroup
            // 
            this.btn_ApplyGroup.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ApplyGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.SelectAll;
            this.btn_ApplyGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ApplyGroup.Location = new System.Drawing.Point(822, 3);
            this.btn_ApplyGroup.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btn_ApplyGroup.Name = "btn_ApplyGroup";
            this.btn_ApplyGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_ApplyGroup.TabIndex = 11;
            this.toolTip_Property.SetToolTip(this.btn_ApplyGroup, "すべて適用");
            this.btn_ApplyGroup.UseVisualStyleBackColor = true;
            this.btn_ApplyGroup.Visible = false;
            this.btn_ApplyGroup.Click += new System.EventHandler(this.Btn_ApplyGroup_Click);
            // 
            // btn_ApplySelect
            // 
            this.btn_ApplySelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ApplySelect.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.SelectGroup;
            this.btn_ApplySelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ApplySelect.Location = new System.Drawing.Point(789, 3);
            this.btn_ApplySelect.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btn_ApplySelect.Name = "btn_ApplySelect";
            this.btn_ApplySelect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_ApplySelect.Size = new System.Drawing.Size(24, 23);
            this.btn_ApplySelect.TabIndex = 10;
            this.toolTip_Property.SetToolTip(this.btn_ApplySelect, "選択の適用");
            this.btn_ApplySelect.UseVisualStyleBackColor = true;
            this.btn_ApplySelect.Visible = false;
            this.btn_ApplySelect.Click += new System.EventHandler(this.Btn_ApplySelect_Click);
            // 
            // btn_ExtendSetting
            // 
            this.btn_ExtendSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ExtendSetting.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Setting;
            this.btn_ExtendSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ExtendSetting.Location = new System.Drawing.Point(849, 58);
            this.btn_ExtendSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ExtendSetting.Name = "btn_ExtendSetting";
            this.btn_ExtendSetting.Size = new System.Drawing.Size(24, 23);
            this.btn_ExtendSetting.TabIndex = 8;
            this.toolTip_Property.SetToolTip(this.btn_ExtendSetting, "設定展開");
            this.btn_ExtendSetting.UseVisualStyleBackColor = true;
            this.btn_ExtendSetting.Click += new System.EventHandler(this.Btn_ExtendSetting_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Clear.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Clean;
            this.btn_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Clear.Location = new System.Drawing.Point(504, 3);
            this.btn_Clear.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(24, 23);
            this.btn_Clear.TabIndex = 6;
            this.toolTip_Property.SetToolTip(this.btn_Clear, "クリーン");
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // btn_AddSetting
            // 
            this.btn_AddSetting.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_AddSetting.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Add;
            this.btn_AddSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_AddSetting.Location = new System.Drawing.Point(384, 3);
            this.btn_AddSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btn_AddSetting.Name = "btn_AddSetting";
            this.btn_AddSetting.Size = new System.Drawing.Size(24, 23);
            this.btn_AddSetting.TabIndex = 3;
            this.toolTip_Property.SetToolTip(this.btn_AddSetting, "設定追加");
            this.btn_AddSetting.UseVisualStyleBackColor = true;
            this.btn_AddSetting.Click += new System.EventHandler(this.Btn_AddSetting_Click);
            // 
            // btn_Rename
            // 
            this.btn_Rename.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Rename.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Rename;
            this.btn_Rename.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Rename.Location = new System.Drawing.Point(534, 3);
            this.btn_Rename.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Rename.Name = "btn_Rename";
            this.btn_Rename.Size = new System.Drawing.Size(24, 23);
            this.btn_Rename.TabIndex = 7;
            this.toolTip_Property.SetToolTip(this.btn_Rename, "保存名前の編集");
            this.btn_Rename.UseVisualStyleBackColor = true;
            this.btn_Rename.Click += new System.EventHandler(this.Btn_Rename_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Delete.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Delete;
            this.btn_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Delete.Location = new System.Drawing.Point(564, 3);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(24, 23);
            this.btn_Delete.TabIndex = 8;
            this.toolTip_Property.SetToolTip(this.btn_Delete, "データ削除");
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.Btn_Delete_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Import.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Import;
            this.btn_Import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Import.Location = new System.Drawing.Point(414, 3);
            this.btn_Import.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(24, 23);
            this.btn_Import.TabIndex = 4;
            this.toolTip_Property.SetToolTip(this.btn_Import, "データインポート");
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.Btn_Import_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Export.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Export;
            this.btn_Export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Export.Location = new System.Drawing.Point(444, 3);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(24, 23);
            this.btn_Export.TabIndex = 5;
            this.toolTip_Property.SetToolTip(this.btn_Export, "データエクスポート");
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.Btn_Export_Click);
            // 
            // btn_Duplicate
            // 
            this.btn_Duplicate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Duplicate.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.SelectAll;
            this.btn_Duplicate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Duplicate.Location = new System.Drawing.Point(474, 3);
            this.btn_Duplicate.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Duplicate.Name = "btn_Duplicate";
            this.btn_Duplicate.Size = new System.Drawing.Size(24, 23);
            this.btn_Duplicate.TabIndex = 7;
            this.toolTip_Property.SetToolTip(this.btn_Duplicate, "プロパティセット複製");
            this.btn_Duplicate.UseVisualStyleBackColor = true;
            this.btn_Duplicate.Click += new System.EventHandler(this.Btn_Duplicate_Click);
            // 
            // tb_Main
            // 
            this.tb_Main.ColumnCount = 1;
            this.tb_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Main.Controls.Add(this.tb_Control, 0, 2);
            this.tb_Main.Controls.Add(this.tab_Main, 0, 1);
            this.tb_Main.Controls.Add(this.tb_Setting, 0, 0);
            this.tb_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Main.Location = new System.Drawing.Point(0, 0);
            this.tb_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Main.Name = "tb_Main";
            this.tb_Main.RowCount = 3;
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tb_Main.Size = new System.Drawing.Size(884, 561);
            this.tb_Main.TabIndex = 0;
            // 
            // tb_Control
            // 
            this.tb_Control.ColumnCount = 6;
            this.tb_Main.SetColumnSpan(this.tb_Control, 4);
            this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tb_Control.Controls.Add(this.rb_None, 0, 0);
            this.tb_Control.Controls.Add(this.rb_Grouped, 0, 0);
            this.tb_Control.Controls.Add(this.rb_ShowAll, 0, 0);
            this.tb_Control.Controls.Add(this.btn_Cancel, 5, 0);
            this.tb_Control.Controls.Add(this.btn_OK, 4, 0);
            this.tb_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Control.Location = new System.Drawing.Point(3, 521);
            this.tb_Control.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tb_Control.Name = "tb_Control";
            this.tb_Control.RowCount = 1;
            this.tb_Control.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Control.Size = new System.Drawing.Size(878, 40);
            this.tb_Control.TabIndex = 2;
            // 
            // rb_None
            // 
            this.rb_None.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_None.AutoSize = true;
            this.rb_None.Location = new System.Drawing.Point(216, 11);
            this.rb_None.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.rb_None.Name = "rb_None";
            this.rb_None.Size = new System.Drawing.Size(128, 17);
            this.rb_None.TabIndex = 2;
            this.rb_None.Text = "プロパティグループ無し";
            this.rb_None.UseVisualStyleBackColor = true;
            // 
            // rb_Grouped
            // 
            this.rb_Grouped.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_Grouped.AutoSize = true;
            this.rb_Grouped.Location = new System.Drawing.Point(69, 11);
            this.rb_Grouped.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.rb_Grouped.Name = "rb_Grouped";
            this.rb_Grouped.Size = new System.Drawing.Size(127, 17);
            this.rb_Grouped.TabIndex = 1;
            this.rb_Grouped.Text = "プロパティグループ有り";
            this.rb_Grouped.UseVisualStyleBackColor = true;
            this.rb_Grouped.CheckedChanged += new System.EventHandler(this.Rb_Grouped_CheckedChanged);
            // 
            // rb_ShowAll
            // 
            this.rb_ShowAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_ShowAll.AutoSize = true;
            this.rb_ShowAll.Checked = true;
            this.rb_ShowAll.Location = new System.Drawing.Point(3, 11);
            this.rb_ShowAll.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rb_ShowAll.Name = "rb_ShowAll";
            this.rb_ShowAll.Size = new System.Drawing.Size(46, 17);
            this.rb_ShowAll.TabIndex = 0;
            this.rb_ShowAll.TabStop = true;
            this.rb_ShowAll.Text = "全て";
            this.rb_ShowAll.UseVisualStyleBackColor = true;
            this.rb_ShowAll.CheckedChanged += new System.EventHandler(this.Rb_ShowAll_CheckedChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(795, 8);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Cancel.Size = new System.Drawing.Size(80, 23);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "キャンセル";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_OK.Location = new System.Drawing.Point(705, 8);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 23);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // tab_Main
            // 
            this.tab_Main.Controls.Add(this.tab_Group);
            this.tab_Main.Controls.Add(this.tab_Property);
            this.tab_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Main.Location = new System.Drawing.Point(0, 30);
            this.tab_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tab_Main.Name = "tab_Main";
            this.tab_Main.SelectedIndex = 0;
            this.tab_Main.Size = new System.Drawing.Size(884, 491);
            this.tab_Main.TabIndex = 1;
            this.tab_Main.SelectedIndexChanged += new System.EventHandler(this.Tab_Main_SelectedIndexChanged);
            // 
            // tab_Group
            // 
            this.tab_Group.Controls.Add(this.tb_SettingGroup);
            this.tab_Group.Location = new System.Drawing.Point(4, 22);
            this.tab_Group.Margin = new System.Windows.Forms.Padding(0);
            this.tab_Group.Name = "tab_Group";
            this.tab_Group.Size = new System.Drawing.Size(876, 465);
            this.tab_Group.TabIndex = 0;
            this.tab_Group.Text = "プロパティグループ";
            this.tab_Group.UseVisualStyleBackColor = true;
            // 
            // tb_SettingGroup
            // 
            this.tb_SettingGroup.ColumnCount = 3;
            this.tb_SettingGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_SettingGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_SettingGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingGroup.Controls.Add(this.dg_Group, 1, 1);
            this.tb_SettingGroup.Controls.Add(this.dg_Category, 0, 1);
            this.tb_SettingGroup.Controls.Add(this.tb_TypeGroup, 0, 0);
            this.tb_SettingGroup.Controls.Add(this.tb_Group, 2, 1);
            this.tb_SettingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_SettingGroup.Location = new System.Drawing.Point(0, 0);
            this.tb_SettingGroup.Margin = new System.Windows.Forms.Padding(0);
            this.tb_SettingGroup.Name = "tb_SettingGroup";
            this.tb_SettingGroup.RowCount = 2;
            this.tb_SettingGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_SettingGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tb_SettingGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tb_SettingGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tb_SettingGroup.Size = new System.Drawing.Size(876, 465);
            this.tb_SettingGroup.TabIndex = 0;
            // 
            // dg_Group
            // 
            this.dg_Group.AllowUserToAddRows = false;
            this.dg_Group.AllowUserToDeleteRows = false;
            this.dg_Group.AllowUserToResizeColumns = false;
            this.dg_Group.AllowUserToResizeRows = false;
            this.dg_Group.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_Group.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_Group.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Group.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Group_Name});
            this.dg_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Group.Location = new System.Drawing.Point(426, 30);
            this.dg_Group.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dg_Group.Name = "dg_Group";
            this.dg_Group.RowHeadersVisible = false;
            this.dg_Group.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Group.Size = new System.Drawing.Size(420, 435);
            this.dg_Group.TabIndex = 4;
            this.dg_Group.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Dg_Group_CellBeginEdit);
            this.dg_Group.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_Group_CellEndEdit);
            // 
            // Group_Name
            // 
            this.Group_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Group_Name.HeaderText = "プロパティグループ";
            this.Group_Name.Name = "Group_Name";
            // 
            // dg_Category
            // 
            this.dg_Category.AllowUserToAddRows = false;
            this.dg_Category.AllowUserToDeleteRows = false;
            this.dg_Category.AllowUserToResizeColumns = false;
            this.dg_Category.AllowUserToResizeRows = false;
            this.dg_Category.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_Category.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dg_Category.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Category.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Category_Name});
            this.dg_Category.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Category.Location = new System.Drawing.Point(3, 30);
            this.dg_Category.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dg_Category.MultiSelect = false;
            this.dg_Category.Name = "dg_Category";
            this.dg_Category.RowHeadersVisible = false;
            this.dg_Category.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Category.Size = new System.Drawing.Size(420, 435);
            this.dg_Category.TabIndex = 3;
            this.dg_Category.SelectionChanged += new System.EventHandler(this.Dg_Category_SelectionChanged);
            // 
            // Category_Name
            // 
            this.Category_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Category_Name.HeaderText = "カテゴリ一覧";
            this.Category_Name.Name = "Category_Name";
            this.Category_Name.ReadOnly = true;
            // 
            // tb_TypeGroup
            // 
            this.tb_TypeGroup.ColumnCount = 7;
            this.tb_SettingGroup.SetColumnSpan(this.tb_TypeGroup, 3);
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_TypeGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_TypeGroup.Controls.Add(this.rb_TypeG, 0, 0);
            this.tb_TypeGroup.Controls.Add(this.rb_InstanceG, 0, 0);
            this.tb_TypeGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_TypeGroup.Location = new System.Drawing.Point(0, 0);
            this.tb_TypeGroup.Margin = new System.Windows.Forms.Padding(0);
            this.tb_TypeGroup.Name = "tb_TypeGroup";
            this.tb_TypeGroup.RowCount = 1;
            this.tb_TypeGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_TypeGroup.Size = new System.Drawing.Size(876, 30);
            this.tb_TypeGroup.TabIndex = 0;
            // 
            // rb_TypeG
            // 
            this.rb_TypeG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_TypeG.AutoSize = true;
            this.rb_TypeG.Location = new System.Drawing.Point(93, 6);
            this.rb_TypeG.Name = "rb_TypeG";
            this.rb_TypeG.Size = new System.Drawing.Size(51, 17);
            this.rb_TypeG.TabIndex = 2;
            this.rb_TypeG.Text = "タイプ";
            this.rb_TypeG.UseVisualStyleBackColor = true;
            // 
            // rb_InstanceG
            // 
            this.rb_InstanceG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_InstanceG.AutoSize = true;
            this.rb_InstanceG.Checked = true;
            this.rb_InstanceG.Location = new System.Drawing.Point(3, 6);
            this.rb_InstanceG.Name = "rb_InstanceG";
            this.rb_InstanceG.Size = new System.Drawing.Size(78, 17);
            this.rb_InstanceG.TabIndex = 1;
            this.rb_InstanceG.TabStop = true;
            this.rb_InstanceG.Text = "インスタンス";
            this.rb_InstanceG.UseVisualStyleBackColor = true;
            this.rb_InstanceG.CheckedChanged += new System.EventHandler(this.Rb_InstanceG_CheckedChanged);
            // 
            // tb_Group
            // 
            this.tb_Group.ColumnCount = 1;
            this.tb_Group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Group.Controls.Add(this.btn_AddGroup, 0, 0);
            this.tb_Group.Controls.Add(this.btn_RemoveGroup, 0, 1);
            this.tb_Group.Controls.Add(this.btn_UpGroup, 0, 3);
            this.tb_Group.Controls.Add(this.btn_DownGroup, 0, 4);
            this.tb_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Group.Location = new System.Drawing.Point(846, 30);
            this.tb_Group.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Group.Name = "tb_Group";
            this.tb_Group.RowCount = 7;
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tb_Group.Size = new System.Drawing.Size(30, 435);
            this.tb_Group.TabIndex = 5;
            // 
            // tab_Property
            // 
            this.tab_Property.Controls.Add(this.tb_SettingParam);
            this.tab_Property.Location = new System.Drawing.Point(4, 22);
            this.tab_Property.Margin = new System.Windows.Forms.Padding(0);
            this.tab_Property.Name = "tab_Property";
            this.tab_Property.Size = new System.Drawing.Size(876, 465);
            this.tab_Property.TabIndex = 1;
            this.tab_Property.Text = "プロパティ";
            this.tab_Property.UseVisualStyleBackColor = true;
            // 
            // tb_SettingParam
            // 
            this.tb_SettingParam.ColumnCount = 4;
            this.tb_SettingParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_SettingParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_SettingParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingParam.Controls.Add(this.tb_GroupSetting, 2, 1);
            this.tb_SettingParam.Controls.Add(this.tb_Category, 0, 1);
            this.tb_SettingParam.Controls.Add(this.btn_Add, 1, 3);
            this.tb_SettingParam.Controls.Add(this.btn_Remove, 1, 4);
            this.tb_SettingParam.Controls.Add(this.btn_EditGroup, 3, 1);
            this.tb_SettingParam.Controls.Add(this.btn_Up, 3, 3);
            this.tb_SettingParam.Controls.Add(this.btn_Down, 3, 4);
            this.tb_SettingParam.Controls.Add(this.dg_Befor, 0, 2);
            this.tb_SettingParam.Controls.Add(this.dg_After, 2, 2);
            this.tb_SettingParam.Controls.Add(this.tb_TypeParam, 0, 0);
            this.tb_SettingParam.Controls.Add(this.btn_ExtendSetting, 3, 2);
            this.tb_SettingParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_SettingParam.Location = new System.Drawing.Point(0, 0);
            this.tb_SettingParam.Margin = new System.Windows.Forms.Padding(0);
            this.tb_SettingParam.Name = "tb_SettingParam";
            this.tb_SettingParam.RowCount = 7;
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_SettingParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_SettingParam.Size = new System.Drawing.Size(876, 465);
            this.tb_SettingParam.TabIndex = 1;
            // 
            // tb_GroupSetting
            // 
            this.tb_GroupSetting.ColumnCount = 2;
            this.tb_GroupSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tb_GroupSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_GroupSetting.Controls.Add(this.cb_Group, 0, 0);
            this.tb_GroupSetting.Controls.Add(this.lb_GroupSetting, 0, 0);
            this.tb_GroupSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_GroupSetting.Location = new System.Drawing.Point(438, 30);
            this.tb_GroupSetting.Margin = new System.Windows.Forms.Padding(0);
            this.tb_GroupSetting.Name = "tb_GroupSetting";
            this.tb_GroupSetting.RowCount = 1;
            this.tb_GroupSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_GroupSetting.Size = new System.Drawing.Size(408, 28);
            this.tb_GroupSetting.TabIndex = 3;
            // 
            // cb_Group
            // 
            this.cb_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Group.FormattingEnabled = true;
            this.cb_Group.Location = new System.Drawing.Point(100, 3);
            this.cb_Group.Margin = new System.Windows.Forms.Padding(0);
            this.cb_Group.Name = "cb_Group";
            this.cb_Group.Size = new System.Drawing.Size(308, 21);
            this.cb_Group.TabIndex = 1;
            this.cb_Group.SelectedIndexChanged += new System.EventHandler(this.Cb_Group_SelectedIndexChanged);
            // 
            // lb_GroupSetting
            // 
            this.lb_GroupSetting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_GroupSetting.AutoSize = true;
            this.lb_GroupSetting.Location = new System.Drawing.Point(5, 8);
            this.lb_GroupSetting.Margin = new System.Windows.Forms.Padding(5, 2, 3, 0);
            this.lb_GroupSetting.Name = "lb_GroupSetting";
            this.lb_GroupSetting.Size = new System.Drawing.Size(89, 13);
            this.lb_GroupSetting.TabIndex = 0;
            this.lb_GroupSetting.Text = "プロパティグループ";
            // 
            // tb_Category
            // 
            this.tb_Category.ColumnCount = 2;
            this.tb_Category.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tb_Category.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Category.Controls.Add(this.lb_Category, 0, 0);
            this.tb_Category.Controls.Add(this.cb_Category, 1, 0);
            this.tb_Category.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Category.Location = new System.Drawing.Point(0, 30);
            this.tb_Category.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Category.Name = "tb_Category";
            this.tb_Category.RowCount = 1;
            this.tb_Category.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Category.Size = new System.Drawing.Size(408, 28);
            this.tb_Category.TabIndex = 1;
            // 
            // lb_Category
            // 
            this.lb_Category.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_Category.AutoSize = true;
            this.lb_Category.Location = new System.Drawing.Point(5, 8);
            this.lb_Category.Margin = new System.Windows.Forms.Padding(5, 2, 3, 0);
            this.lb_Category.Name = "lb_Category";
            this.lb_Category.Size = new System.Drawing.Size(65, 13);
            this.lb_Category.TabIndex = 0;
            this.lb_Category.Text = "カテゴリ一覧";
            // 
            // cb_Category
            // 
            this.cb_Category.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Category.FormattingEnabled = true;
            this.cb_Category.Location = new System.Drawing.Point(100, 3);
            this.cb_Category.Margin = new System.Windows.Forms.Padding(0);
            this.cb_Category.Name = "cb_Category";
            this.cb_Category.Size = new System.Drawing.Size(308, 21);
            this.cb_Category.TabIndex = 1;
            this.cb_Category.SelectedIndexChanged += new System.EventHandler(this.Cb_Category_SelectedIndexChanged);
            // 
            // dg_Befor
            // 
            this.dg_Befor.AllowUserToAddRows = false;
            this.dg_Befor.AllowUserToDeleteRows = false;
            this.dg_Befor.AllowUserToResizeColumns = false;
            this.dg_Befor.AllowUserToResizeRows = false;
            this.dg_Befor.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_Befor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dg_Befor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Befor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Property_Before});
            this.dg_Befor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Befor.Location = new System.Drawing.Point(3, 58);
            this.dg_Befor.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dg_Befor.Name = "dg_Befor";
            this.dg_Befor.RowHeadersVisible = false;
            this.tb_SettingParam.SetRowSpan(this.dg_Befor, 5);
            this.dg_Befor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Befor.Size = new System.Drawing.Size(405, 407);
            this.dg_Befor.TabIndex = 2;
            this.dg_Befor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_Befor_CellDoubleClick);
            // 
            // Property_Before
            // 
            this.Property_Before.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Property_Before.HeaderText = "プロパティ";
            this.Property_Before.Name = "Property_Before";
            this.Property_Before.ReadOnly = true;
            // 
            // dg_After
            // 
            this.dg_After.AllowUserToAddRows = false;
            this.dg_After.AllowUserToDeleteRows = false;
            this.dg_After.AllowUserToResizeRows = false;
            this.dg_After.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_After.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dg_After.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_After.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Property_After,
            this.Param_Mapping,
            this.Param_Font,
            this.Param_Size,
            this.Param_Bold,
            this.Param_Color});
            this.dg_After.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_After.Location = new System.Drawing.Point(438, 58);
            this.dg_After.Margin = new System.Windows.Forms.Padding(0);
            this.dg_After.Name = "dg_After";
            this.dg_After.RowHeadersVisible = false;
            this.tb_SettingParam.SetRowSpan(this.dg_After, 5);
            this.dg_After.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_After.Size = new System.Drawing.Size(408, 407);
            this.dg_After.TabIndex = 4;
            this.dg_After.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_After_CellClick);
            this.dg_After.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_After_CellContentClick);
            this.dg_After.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_After_CellDoubleClick);
            this.dg_After.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_After_CellEndEdit);
            this.dg_After.Sorted += new System.EventHandler(this.Dg_After_Sorted);
            // 
            // Property_After
            // 
            this.Property_After.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Property_After.HeaderText = "プロパティ";
            this.Property_After.MinimumWidth = 150;
            this.Property_After.Name = "Property_After";
            this.Property_After.ReadOnly = true;
            // 
            // Param_Mapping
            // 
            this.Param_Mapping.HeaderText = "パラメータ表示名";
            this.Param_Mapping.MinimumWidth = 100;
            this.Param_Mapping.Name = "Param_Mapping";
            this.Param_Mapping.Visible = false;
            this.Param_Mapping.Width = 200;
            // 
            // Param_Font
            // 
            this.Param_Font.HeaderText = "フォント";
            this.Param_Font.MinimumWidth = 100;
            this.Param_Font.Name = "Param_Font";
            this.Param_Font.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Param_Font.Visible = false;
            this.Param_Font.Width = 180;
            // 
            // Param_Size
            // 
            this.Param_Size.HeaderText = "サイズ";
            this.Param_Size.MinimumWidth = 35;
            this.Param_Size.Name = "Param_Size";
            this.Param_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Param_Size.Visible = false;
            this.Param_Size.Width = 50;
            // 
            // Param_Bold
            // 
            this.Param_Bold.HeaderText = "太字";
            this.Param_Bold.MinimumWidth = 35;
            this.Param_Bold.Name = "Param_Bold";
            this.Param_Bold.Visible = false;
            this.Param_Bold.Width = 50;
            // 
            // Param_Color
            // 
            this.Param_Color.HeaderText = "カラー";
            this.Param_Color.MinimumWidth = 35;
            this.Param_Color.Name = "Param_Color";
            this.Param_Color.Visible = false;
            this.Param_Color.Width = 50;
            // 
            // tb_TypeParam
            // 
            this.tb_TypeParam.ColumnCount = 14;
            this.tb_SettingParam.SetColumnSpan(this.tb_TypeParam, 4);
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_TypeParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_TypeParam.Controls.Add(this.rb_Type, 1, 0);
            this.tb_TypeParam.Controls.Add(this.rb_Instance, 0, 0);
            this.tb_TypeParam.Controls.Add(this.lb_Font, 2, 0);
            this.tb_TypeParam.Controls.Add(this.lb_Size, 5, 0);
            this.tb_TypeParam.Controls.Add(this.lb_Bold, 7, 0);
            this.tb_TypeParam.Controls.Add(this.lb_Color, 9, 0);
            this.tb_TypeParam.Controls.Add(this.cb_Font, 3, 0);
            this.tb_TypeParam.Controls.Add(this.cb_Bold, 8, 0);
            this.tb_TypeParam.Controls.Add(this.btn_Color, 10, 0);
            this.tb_TypeParam.Controls.Add(this.tb_Size, 6, 0);
            this.tb_TypeParam.Controls.Add(this.btn_ApplyGroup, 12, 0);
            this.tb_TypeParam.Controls.Add(this.btn_ApplySelect, 11, 0);
            this.tb_TypeParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_TypeParam.Location = new System.Drawing.Point(0, 0);
            this.tb_TypeParam.Margin = new System.Windows.Forms.Padding(0);
            this.tb_TypeParam.Name = "tb_TypeParam";
            this.tb_TypeParam.RowCount = 1;
            this.tb_TypeParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_TypeParam.Size = new System.Drawing.Size(876, 30);
            this.tb_TypeParam.TabIndex = 0;
            // 
            // rb_Type
            // 
            this.rb_Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_Type.AutoSize = true;
            this.rb_Type.Location = new System.Drawing.Point(93, 6);
            this.rb_Type.Name = "rb_Type";
            this.rb_Type.Size = new System.Drawing.Size(51, 17);
            this.rb_Type.TabIndex = 1;
            this.rb_Type.Text = "タイプ";
            this.rb_Type.UseVisualStyleBackColor = true;
            // 
            // rb_Instance
            // 
            this.rb_Instance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_Instance.AutoSize = true;
            this.rb_Instance.Checked = true;
            this.rb_Instance.Location = new System.Drawing.Point(3, 6);
            this.rb_Instance.Name = "rb_Instance";
            this.rb_Instance.Size = new System.Drawing.Size(78, 17);
            this.rb_Instance.TabIndex = 0;
            this.rb_Instance.TabStop = true;
            this.rb_Instance.Text = "インスタンス";
            this.rb_Instance.UseVisualStyleBackColor = true;
            this.rb_Instance.CheckedChanged += new System.EventHandler(this.Rb_Instance_CheckedChanged);
            // 
            // lb_Font
            // 
            this.lb_Font.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lb_Font.AutoSize = true;
            this.lb_Font.Location = new System.Drawing.Point(185, 9);
            this.lb_Font.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lb_Font.Name = "lb_Font";
            this.lb_Font.Size = new System.Drawing.Size(40, 13);
            this.lb_Font.TabIndex = 2;
            this.lb_Font.Text = "フォント";
            this.lb_Font.Visible = false;
            // 
            // lb_Size
            // 
            this.lb_Size.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lb_Size.AutoSize = true;
            this.lb_Size.Location = new System.Drawing.Point(444, 9);
            this.lb_Size.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lb_Size.Name = "lb_Size";
            this.lb_Size.Size = new System.Drawing.Size(36, 13);
            this.lb_Size.TabIndex = 4;
            this.lb_Size.Text = "サイズ";
            this.lb_Size.Visible = false;
            // 
            // lb_Bold
            // 
            this.lb_Bold.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lb_Bold.AutoSize = true;
            this.lb_Bold.Location = new System.Drawing.Point(569, 9);
            this.lb_Bold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lb_Bold.Name = "lb_Bold";
            this.lb_Bold.Size = new System.Drawing.Size(31, 13);
            this.lb_Bold.TabIndex = 6;
            this.lb_Bold.Text = "太字";
            this.lb_Bold.Visible = false;
            // 
            // lb_Color
            // 
            this.lb_Color.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lb_Color.AutoSize = true;
            this.lb_Color.Location = new System.Drawing.Point(662, 9);
            this.lb_Color.Margin = new System.Windows.Forms.Padding(3, 2, 5, 0);
            this.lb_Color.Name = "lb_Color";
            this.lb_Color.Size = new System.Drawing.Size(34, 13);
            this.lb_Color.TabIndex = 8;
            this.lb_Color.Text = "カラー";
            this.lb_Color.Visible = false;
            // 
            // cb_Font
            // 
            this.cb_Font.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Font.FormattingEnabled = true;
            this.cb_Font.Location = new System.Drawing.Point(228, 4);
            this.cb_Font.Margin = new System.Windows.Forms.Padding(0);
            this.cb_Font.Name = "cb_Font";
            this.cb_Font.Size = new System.Drawing.Size(180, 21);
            this.cb_Font.TabIndex = 3;
            this.cb_Font.Visible = false;
            // 
            // cb_Bold
            // 
            this.cb_Bold.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Bold.AutoSize = true;
            this.cb_Bold.Location = new System.Drawing.Point(612, 8);
            this.cb_Bold.Margin = new System.Windows.Forms.Padding(0);
            this.cb_Bold.Name = "cb_Bold";
            this.cb_Bold.Size = new System.Drawing.Size(15, 14);
            this.cb_Bold.TabIndex = 7;
            this.cb_Bold.UseVisualStyleBackColor = true;
            this.cb_Bold.Visible = false;
            // 
            // btn_Color
            // 
            this.btn_Color.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Color.BackColor = System.Drawing.Color.Black;
            this.btn_Color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Color.Location = new System.Drawing.Point(701, 5);
            this.btn_Color.Margin = new System.Windows.Forms.Padding(0, 5, 30, 5);
            this.btn_Color.Name = "btn_Color";
            this.btn_Color.Size = new System.Drawing.Size(55, 20);
            this.btn_Color.TabIndex = 9;
            this.btn_Color.UseVisualStyleBackColor = false;
            this.btn_Color.Visible = false;
            this.btn_Color.Click += new System.EventHandler(this.Btn_Color_Click);
            // 
            // tb_Size
            // 
            this.tb_Size.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Size.Location = new System.Drawing.Point(483, 5);
            this.tb_Size.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Size.Name = "tb_Size";
            this.tb_Size.Size = new System.Drawing.Size(55, 20);
            this.tb_Size.TabIndex = 5;
            this.tb_Size.Text = "12";
            this.tb_Size.Visible = false;
            this.tb_Size.Enter += new System.EventHandler(this.Tb_Size_Enter);
            this.tb_Size.Leave += new System.EventHandler(this.Tb_Size_Leave);
            // 
            // tb_Setting
            // 
            this.tb_Setting.ColumnCount = 12;
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tb_Setting.Controls.Add(this.btn_Duplicate, 6, 0);
            this.tb_Setting.Controls.Add(this.label1, 0, 0);
            this.tb_Setting.Controls.Add(this.cb_Setting, 2, 0);
            this.tb_Setting.Controls.Add(this.btn_AddSetting, 3, 0);
            this.tb_Setting.Controls.Add(this.nb_Record, 11, 0);
            this.tb_Setting.Controls.Add(this.cb_Save, 1, 0);
            this.tb_Setting.Controls.Add(this.btn_Import, 4, 0);
            this.tb_Setting.Controls.Add(this.btn_Export, 5, 0);
            this.tb_Setting.Controls.Add(this.lb_Record, 10, 0);
            this.tb_Setting.Controls.Add(this.btn_Delete, 9, 0);
            this.tb_Setting.Controls.Add(this.btn_Rename, 8, 0);
            this.tb_Setting.Controls.Add(this.btn_Clear, 7, 0);
            this.tb_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Setting.Location = new System.Drawing.Point(3, 0);
            this.tb_Setting.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tb_Setting.Name = "tb_Setting";
            this.tb_Setting.RowCount = 1;
            this.tb_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Setting.Size = new System.Drawing.Size(878, 30);
            this.tb_Setting.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "プロパティセット保存場所:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_Setting
            // 
            this.cb_Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Setting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Setting.FormattingEnabled = true;
            this.cb_Setting.Location = new System.Drawing.Point(211, 4);
            this.cb_Setting.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cb_Setting.Name = "cb_Setting";
            this.cb_Setting.Size = new System.Drawing.Size(167, 21);
            this.cb_Setting.TabIndex = 2;
            this.cb_Setting.SelectedIndexChanged += new System.EventHandler(this.Cb_Setting_SelectedIndexChanged);
            // 
            // nb_Record
            // 
            this.nb_Record.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nb_Record.Location = new System.Drawing.Point(813, 5);
            this.nb_Record.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.nb_Record.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nb_Record.Name = "nb_Record";
            this.nb_Record.Size = new System.Drawing.Size(62, 20);
            this.nb_Record.TabIndex = 10;
            this.nb_Record.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cb_Save
            // 
            this.cb_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Save.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Save.FormattingEnabled = true;
            this.cb_Save.Items.AddRange(new object[] {
            "ローカル",
            "プロジェクト"});
            this.cb_Save.Location = new System.Drawing.Point(133, 4);
            this.cb_Save.Margin = new System.Windows.Forms.Padding(0);
            this.cb_Save.Name = "cb_Save";
            this.cb_Save.Size = new System.Drawing.Size(75, 21);
            this.cb_Save.TabIndex = 1;
            this.cb_Save.SelectedIndexChanged += new System.EventHandler(this.Cb_Save_SelectedIndexChanged);
            // 
            // lb_Record
            // 
            this.lb_Record.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lb_Record.AutoSize = true;
            this.lb_Record.Location = new System.Drawing.Point(664, 8);
            this.lb_Record.Name = "lb_Record";
            this.lb_Record.Size = new System.Drawing.Size(146, 13);
            this.lb_Record.TabIndex = 9;
            this.lb_Record.Text = "プロパティ毎の入力履歴の数:";
            // 
            // UI_SettingProperty
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tb_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_SettingProperty";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.tb_Main.ResumeLayout(false);
            this.tb_Control.ResumeLayout(false);
            this.tb_Control.PerformLayout();
            this.tab_Main.ResumeLayout(false);
            this.tab_Group.ResumeLayout(false);
            this.tb_SettingGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Category)).EndInit();
            this.tb_TypeGroup.ResumeLayout(false);
            this.tb_TypeGroup.PerformLayout();
            this.tb_Group.ResumeLayout(false);
            this.tab_Property.ResumeLayout(false);
            this.tb_SettingParam.ResumeLayout(false);
            this.tb_GroupSetting.ResumeLayout(false);
            this.tb_GroupSetting.PerformLayout();
            this.tb_Category.ResumeLayout(false);
            this.tb_Category.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Befor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_After)).EndInit();
            this.tb_TypeParam.ResumeLayout(false);
            this.tb_TypeParam.PerformLayout();
            this.tb_Setting.ResumeLayout(false);
            this.tb_Setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_Record)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip_Property;




        private System.Windows.Forms.TableLayoutPanel tb_Main;
        private System.Windows.Forms.TabControl tab_Main;
        private System.Windows.Forms.TabPage tab_Group;
        private System.Windows.Forms.TabPage tab_Property;
        private System.Windows.Forms.TableLayoutPanel tb_SettingParam;
        private System.Windows.Forms.TableLayoutPanel tb_GroupSetting;
        private System.Windows.Forms.ComboBox cb_Group;
        private System.Windows.Forms.Label lb_GroupSetting;
        private System.Windows.Forms.TableLayoutPanel tb_Category;
        private System.Windows.Forms.Label lb_Category;
        private System.Windows.Forms.ComboBox cb_Category;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Remove;
        private System.Windows.Forms.Button btn_EditGroup;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.DataGridView dg_Befor;
        private System.Windows.Forms.DataGridView dg_After;
        private System.Windows.Forms.TableLayoutPanel tb_TypeParam;
        private System.Windows.Forms.RadioButton rb_Type;
        private System.Windows.Forms.RadioButton rb_Instance;
        private System.Windows.Forms.Label lb_Font;
        private System.Windows.Forms.Label lb_Size;
        private System.Windows.Forms.Label lb_Bold;
        private System.Windows.Forms.Label lb_Color;
        private System.Windows.Forms.ComboBox cb_Font;
        private System.Windows.Forms.CheckBox cb_Bold;
        private System.Windows.Forms.Button btn_Color;
        private System.Windows.Forms.TextBox tb_Size;
        private System.Windows.Forms.Button btn_ApplyGroup;
        private System.Windows.Forms.Button btn_ApplySelect;
        private System.Windows.Forms.Button btn_ExtendSetting;
        private System.Windows.Forms.TableLayoutPanel tb_Control;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;

        private System.Windows.Forms.DataGridViewTextBoxColumn Property_Before;

        private System.Windows.Forms.TableLayoutPanel tb_SettingGroup;
        private System.Windows.Forms.TableLayoutPanel tb_TypeGroup;
        private System.Windows.Forms.DataGridView dg_Category;
        private System.Windows.Forms.RadioButton rb_TypeG;
        private System.Windows.Forms.RadioButton rb_InstanceG;
        private System.Windows.Forms.DataGridView dg_Group;
        private System.Windows.Forms.TableLayoutPanel tb_Group;
        private System.Windows.Forms.Button btn_AddGroup;
        private System.Windows.Forms.Button btn_RemoveGroup;
        private System.Windows.Forms.Button btn_UpGroup;
        private System.Windows.Forms.Button btn_DownGroup;
        private System.Windows.Forms.RadioButton rb_None;
        private System.Windows.Forms.RadioButton rb_Grouped;
        private System.Windows.Forms.RadioButton rb_ShowAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Property_After;
        private System.Windows.Forms.DataGridViewTextBoxColumn Param_Mapping;
        private System.Windows.Forms.DataGridViewComboBoxColumn Param_Font;
        private System.Windows.Forms.DataGridViewTextBoxColumn Param_Size;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Param_Bold;
        private System.Windows.Forms.DataGridViewButtonColumn Param_Color;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Setting;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.TableLayoutPanel tb_Setting;
        private System.Windows.Forms.Button btn_AddSetting;
        private System.Windows.Forms.Button btn_Rename;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.NumericUpDown nb_Record;
        private System.Windows.Forms.ComboBox cb_Save;
        private System.Windows.Forms.Label lb_Record;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category_Name;
        private System.Windows.Forms.Button btn_Duplicate;
    }
}
