namespace B1CustomPropertyMULTI.View
{
    partial class UI_EditGroup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tb_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Group = new System.Windows.Forms.TableLayoutPanel();
            this.dg_Group = new System.Windows.Forms.DataGridView();
            this.Param_After = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_AddGroup = new System.Windows.Forms.Button();
            this.btn_RemoveGroup = new System.Windows.Forms.Button();
            this.toolTip_Group = new System.Windows.Forms.ToolTip(this.components);
            this.tb_Main.SuspendLayout();
            this.tb_Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Group)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_OK.Location = new System.Drawing.Point(261, 429);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(351, 429);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Cancel.Size = new System.Drawing.Size(80, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "キャンセル";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // tb_Main
            // 
            this.tb_Main.ColumnCount = 2;
            this.tb_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tb_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tb_Main.Controls.Add(this.btn_Cancel, 1, 1);
            this.tb_Main.Controls.Add(this.btn_OK, 0, 1);
            this.tb_Main.Controls.Add(this.tb_Group, 0, 0);
            this.tb_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Main.Location = new System.Drawing.Point(0, 0);
            this.tb_Main.Name = "tb_Main";
            this.tb_Main.RowCount = 2;
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tb_Main.Size = new System.Drawing.Size(434, 461);
            this.tb_Main.TabIndex = 0;
            // 
            // tb_Group
            // 
            this.tb_Group.ColumnCount = 2;
            this.tb_Main.SetColumnSpan(this.tb_Group, 2);
            this.tb_Group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.Controls.Add(this.dg_Group, 0, 0);
            this.tb_Group.Controls.Add(this.btn_Up, 1, 3);
            this.tb_Group.Controls.Add(this.btn_Down, 1, 4);
            this.tb_Group.Controls.Add(this.btn_AddGroup, 1, 0);
            this.tb_Group.Controls.Add(this.btn_RemoveGroup, 1, 1);
            this.tb_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Group.Location = new System.Drawing.Point(0, 0);
            this.tb_Group.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Group.Name = "tb_Group";
            this.tb_Group.RowCount = 7;
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tb_Group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tb_Group.Size = new System.Drawing.Size(434, 421);
            this.tb_Group.TabIndex = 0;
            // 
            // dg_Group
            // 
            this.dg_Group.AllowDrop = true;
            this.dg_Group.AllowUserToAddRows = false;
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
            this.Param_After});
            this.dg_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Group.Location = new System.Drawing.Point(3, 0);
            this.dg_Group.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dg_Group.Name = "dg_Group";
            this.dg_Group.RowHeadersVisible = false;
            this.tb_Group.SetRowSpan(this.dg_Group, 7);
            this.dg_Group.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Group.Size = new System.Drawing.Size(401, 421);
            this.dg_Group.TabIndex = 0;
            this.dg_Group.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Dg_Group_CellBeginEdit);
            this.dg_Group.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_Group_CellEndEdit);
            // 
            // Param_After
            // 
            this.Param_After.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Param_After.HeaderText = "プロパティグループ";
            this.Param_After.Name = "Param_After";
            // 
            // btn_Up
            // 
            this.btn_Up.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Up.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Up;
            this.btn_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Up.Location = new System.Drawing.Point(407, 183);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(24, 23);
            this.btn_Up.TabIndex = 3;
            this.toolTip_Group.SetToolTip(this.btn_Up, "上");
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Down.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Down;
            this.btn_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Down.Location = new System.Drawing.Point(407, 213);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(24, 23);
            this.btn_Down.TabIndex = 4;
            this.toolTip_Group.SetToolTip(this.btn_Down, "下");
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
            // 
            // btn_AddGroup
            // 
            this.btn_AddGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_AddGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Add;
            this.btn_AddGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_AddGroup.Location = new System.Drawing.Point(407, 3);
            this.btn_AddGroup.Name = "btn_AddGroup";
            this.btn_AddGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_AddGroup.TabIndex = 1;
            this.toolTip_Group.SetToolTip(this.btn_AddGroup, "プロパティグループ追加");
            this.btn_AddGroup.UseVisualStyleBackColor = true;
            this.btn_AddGroup.Click += new System.EventHandler(this.Btn_AddGroup_Click);
            // 
            // btn_RemoveGroup
            // 
            this.btn_RemoveGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_RemoveGroup.BackgroundImage = global::B1CustomPropertyMULTI.Properties.Resources.Remove;
            this.btn_RemoveGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemoveGroup.Location = new System.Drawing.Point(407, 33);
            this.btn_RemoveGroup.Name = "btn_RemoveGroup";
            this.btn_RemoveGroup.Size = new System.Drawing.Size(24, 23);
            this.btn_RemoveGroup.TabIndex = 2;
            this.toolTip_Group.SetToolTip(this.btn_RemoveGroup, "プロパティグループ削除");
            this.btn_RemoveGroup.UseVisualStyleBackColor = true;
            this.btn_RemoveGroup.Click += new System.EventHandler(this.Btn_RemoveGroup_Click);
            // 
            // UI_EditGroup
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(434, 461);
            this.Controls.Add(this.tb_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_EditGroup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "プロパティグループ編集";
            this.tb_Main.ResumeLayout(false);
            this.tb_Group.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Group)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TableLayoutPanel tb_Main;
        private System.Windows.Forms.TableLayoutPanel tb_Group;
        private System.Windows.Forms.DataGridView dg_Group;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Button btn_AddGroup;
        private System.Windows.Forms.Button btn_RemoveGroup;
        private System.Windows.Forms.ToolTip toolTip_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Param_After;
    }
}
