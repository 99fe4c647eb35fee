using System;
using System.Windows.Forms;

namespace B1CustomPropertyMULTI.View
{
   public partial class UI_DuplicateSetting
   {
       /// <summary>
       /// Designer Variable
       /// </summary>
       private System.ComponentModel.IContainer components = null;

       /// <summary>
       /// Clean up any resources being used.
       /// </summary>
       /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

       #region Windows Form Designer generated code

       /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
           var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
           var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
           this.tb_Main = new System.Windows.Forms.TableLayoutPanel();
           this.tb_Control = new System.Windows.Forms.TableLayoutPanel();
           this.btn_Cancel = new System.Windows.Forms.Button();
           this.btn_OK = new System.Windows.Forms.Button();
           this.dg_Category = new System.Windows.Forms.DataGridView();
           this.cl_Checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
           this.cl_Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
           this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
           this.txtName = new System.Windows.Forms.TextBox();
           this.label1 = new System.Windows.Forms.Label();
           this.panel1 = new System.Windows.Forms.Panel();
           this.r_Project = new System.Windows.Forms.RadioButton();
           this.r_Local = new System.Windows.Forms.RadioButton();
           this.tb_Main.SuspendLayout();
           this.tb_Control.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.dg_Category)).BeginInit();
           this.tableLayoutPanel1.SuspendLayout();
           this.panel1.SuspendLayout();
           this.SuspendLayout();
           // 
           // tb_Main
           // 
           this.tb_Main.ColumnCount = 1;
           this.tb_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tb_Main.Controls.Add(this.tb_Control, 0, 2);
           this.tb_Main.Controls.Add(this.dg_Category, 0, 1);
           this.tb_Main.Controls.Add(this.tableLayoutPanel1, 0, 0);
           this.tb_Main.Dock = System.Windows.Forms.DockStyle.Fill;
           this.tb_Main.Location = new System.Drawing.Point(0, 0);
           this.tb_Main.Name = "tb_Main";
           this.tb_Main.RowCount = 3;
           this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
           this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
           this.tb_Main.Size = new System.Drawing.Size(434, 461);
           this.tb_Main.TabIndex = 0;
           // 
           // tb_Control
           // 
           this.tb_Control.ColumnCount = 3;
           this.tb_Main.SetColumnSpan(this.tb_Control, 4);
           this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
           this.tb_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
           this.tb_Control.Controls.Add(this.btn_Cancel, 2, 0);
           this.tb_Control.Controls.Add(this.btn_OK, 1, 0);
           this.tb_Control.Dock = System.Windows.Forms.DockStyle.Fill;
           this.tb_Control.Location = new System.Drawing.Point(0, 421);
           this.tb_Control.Margin = new System.Windows.Forms.Padding(0);
           this.tb_Control.Name = "tb_Control";
           this.tb_Control.RowCount = 1;
           this.tb_Control.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tb_Control.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
           this.tb_Control.Size = new System.Drawing.Size(434, 40);
           this.tb_Control.TabIndex = 0;
           // 
           // btn_Cancel
           // 
           this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
           this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
           this.btn_Cancel.Location = new System.Drawing.Point(351, 8);
           this.btn_Cancel.Name = "btn_Cancel";
           this.btn_Cancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
           this.btn_Cancel.Size = new System.Drawing.Size(80, 23);
           this.btn_Cancel.TabIndex = 1;
           this.btn_Cancel.Text = "キャンセル";
           this.btn_Cancel.UseVisualStyleBackColor = true;
           // 
           // btn_OK
           // 
           this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
           this.btn_OK.Location = new System.Drawing.Point(261, 8);
           this.btn_OK.Name = "btn_OK";
           this.btn_OK.Size = new System.Drawing.Size(80, 23);
           this.btn_OK.TabIndex = 0;
           this.btn_OK.Text = "OK";
           this.btn_OK.UseVisualStyleBackColor = true;
           this.btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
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
           dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
           dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
           dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
           dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
           dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
           this.dg_Category.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
           this.dg_Category.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
           this.dg_Category.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_Checkbox,
            this.cl_Category});
           this.dg_Category.Dock = System.Windows.Forms.DockStyle.Fill;
           this.dg_Category.Location = new System.Drawing.Point(3, 30);
           this.dg_Category.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.dg_Category.Name = "dg_Category";
           this.dg_Category.RowHeadersVisible = false;
           this.dg_Category.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
           this.dg_Category.Size = new System.Drawing.Size(428, 391);
           this.dg_Category.TabIndex = 0;
           this.dg_Category.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(CellClickOrDoubleClick);
           this.dg_Category.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(CellContentClickOrDoubleClick);
           this.dg_Category.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(CellContentClickOrDoubleClick);
           this.dg_Category.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(CellClickOrDoubleClick);
           this.dg_Category.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(CellPainting);
           this.dg_Category.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(CellValueChanged);
           this.dg_Category.CurrentCellDirtyStateChanged += new System.EventHandler(CurrentCellDirtyStateChanged);
           this.dg_Category.SelectionChanged += new System.EventHandler(SelectionRowChanged);
           this.dg_Category.Sorted += new System.EventHandler(After_Sorted);
           // 
           // cl_Checkbox
           // 
           this.cl_Checkbox.Frozen = true;
           this.cl_Checkbox.HeaderText = "選択";
           this.cl_Checkbox.Name = "cl_Checkbox";
           this.cl_Checkbox.Width = 50;
           // 
           // cl_Category
           // 
           this.cl_Category.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
           dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
           this.cl_Category.DefaultCellStyle = dataGridViewCellStyle3;
           this.cl_Category.HeaderText = "カテゴリ";
           this.cl_Category.Name = "cl_Category";
           this.cl_Category.ReadOnly = true;
           // 
           // tableLayoutPanel1
           // 
           this.tableLayoutPanel1.ColumnCount = 3;
           this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
           this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
           this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
           this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
           this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
           this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
           this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
           this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
           this.tableLayoutPanel1.Name = "tableLayoutPanel1";
           this.tableLayoutPanel1.RowCount = 1;
           this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 30);
           this.tableLayoutPanel1.TabIndex = 0;
           // 
           // txtName
           // 
           this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
           this.txtName.Location = new System.Drawing.Point(68, 5);
           this.txtName.Name = "txtName";
           this.txtName.Size = new System.Drawing.Size(198, 20);
           this.txtName.TabIndex = 1;
           // 
           // label1
           // 
           this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.label1.AutoSize = true;
           this.label1.Location = new System.Drawing.Point(3, 8);
           this.label1.Name = "label1";
           this.label1.Size = new System.Drawing.Size(58, 13);
           this.label1.TabIndex = 0;
           this.label1.Text = "保存名前:";
           this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // panel1
           // 
           this.panel1.Controls.Add(this.r_Project);
           this.panel1.Controls.Add(this.r_Local);
           this.panel1.Location = new System.Drawing.Point(269, 0);
           this.panel1.Margin = new System.Windows.Forms.Padding(0);
           this.panel1.Name = "panel1";
           this.panel1.Size = new System.Drawing.Size(165, 30);
           this.panel1.TabIndex = 2;
           // 
           // r_Project
           // 
           this.r_Project.AutoSize = true;
           this.r_Project.Location = new System.Drawing.Point(78, 6);
           this.r_Project.Name = "r_Project";
           this.r_Project.Size = new System.Drawing.Size(76, 17);
           this.r_Project.TabIndex = 1;
           this.r_Project.TabStop = true;
           this.r_Project.Text = "プロジェクト";
           this.r_Project.UseVisualStyleBackColor = true;
           // 
           // r_Local
           // 
           this.r_Local.AutoSize = true;
           this.r_Local.Location = new System.Drawing.Point(9, 6);
           this.r_Local.Name = "r_Local";
           this.r_Local.Size = new System.Drawing.Size(63, 17);
           this.r_Local.TabIndex = 0;
           this.r_Local.TabStop = true;
           this.r_Local.Text = "ローカル";
           this.r_Local.UseVisualStyleBackColor = true;
           // 
           // UI_DuplicateSetting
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
           this.Name = "UI_DuplicateSetting";
           this.ShowIcon = false;
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
           this.Text = "プロパティセット複製";
           this.tb_Main.ResumeLayout(false);
           this.tb_Control.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.dg_Category)).EndInit();
           this.tableLayoutPanel1.ResumeLayout(false);
           this.tableLayoutPanel1.PerformLayout();
           this.panel1.ResumeLayout(false);
           this.panel1.PerformLayout();
           this.ResumeLayout(false);

       }

       #endregion

       private TableLayoutPanel tb_Main;
       private DataGridView dg_Category;
       private TableLayoutPanel tb_Control;
       private Button btn_Cancel;
       private Button btn_OK;
       private DataGridViewCheckBoxColumn cl_Checkbox;
       private DataGridViewTextBoxColumn cl_Category;
       private TableLayoutPanel tableLayoutPanel1;
       private Label label1;
       private TextBox txtName;
       private Panel panel1;
       private RadioButton r_Project;
       private RadioButton r_Local;
   }
}
