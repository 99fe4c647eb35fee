namespace B1CustomPropertyMULTI.View
{
    partial class UI_ResizeColumn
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
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tb_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Size = new System.Windows.Forms.TableLayoutPanel();
            this.lb_OriginName = new System.Windows.Forms.Label();
            this.nb_OriginName = new System.Windows.Forms.NumericUpDown();
            this.lb_DisplayName = new System.Windows.Forms.Label();
            this.nb_DisplayName = new System.Windows.Forms.NumericUpDown();
            this.lb_Value = new System.Windows.Forms.Label();
            this.nb_Value = new System.Windows.Forms.NumericUpDown();
            this.tb_Main.SuspendLayout();
            this.tb_Size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_OriginName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_DisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_Value)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_OK.Location = new System.Drawing.Point(87, 98);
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
            this.btn_Cancel.Location = new System.Drawing.Point(177, 98);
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
            this.tb_Main.Controls.Add(this.tb_Size, 0, 0);
            this.tb_Main.Controls.Add(this.btn_OK, 0, 1);
            this.tb_Main.Controls.Add(this.btn_Cancel, 1, 1);
            this.tb_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Main.Location = new System.Drawing.Point(0, 0);
            this.tb_Main.Name = "tb_Main";
            this.tb_Main.RowCount = 2;
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tb_Main.Size = new System.Drawing.Size(260, 130);
            this.tb_Main.TabIndex = 0;
            // 
            // tb_Size
            // 
            this.tb_Size.ColumnCount = 2;
            this.tb_Main.SetColumnSpan(this.tb_Size, 2);
            this.tb_Size.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tb_Size.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tb_Size.Controls.Add(this.lb_OriginName, 0, 0);
            this.tb_Size.Controls.Add(this.nb_OriginName, 1, 0);
            this.tb_Size.Controls.Add(this.lb_DisplayName, 0, 1);
            this.tb_Size.Controls.Add(this.nb_DisplayName, 1, 1);
            this.tb_Size.Controls.Add(this.lb_Value, 0, 2);
            this.tb_Size.Controls.Add(this.nb_Value, 1, 2);
            this.tb_Size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Size.Location = new System.Drawing.Point(0, 0);
            this.tb_Size.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Size.Name = "tb_Size";
            this.tb_Size.RowCount = 3;
            this.tb_Size.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Size.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Size.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tb_Size.Size = new System.Drawing.Size(260, 90);
            this.tb_Size.TabIndex = 0;
            // 
            // lb_OriginName
            // 
            this.lb_OriginName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_OriginName.AutoSize = true;
            this.lb_OriginName.Location = new System.Drawing.Point(3, 8);
            this.lb_OriginName.Name = "lb_OriginName";
            this.lb_OriginName.Size = new System.Drawing.Size(55, 13);
            this.lb_OriginName.TabIndex = 0;
            this.lb_OriginName.Text = "元の名前:";
            // 
            // nb_OriginName
            // 
            this.nb_OriginName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nb_OriginName.DecimalPlaces = 1;
            this.nb_OriginName.Location = new System.Drawing.Point(83, 5);
            this.nb_OriginName.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nb_OriginName.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nb_OriginName.Name = "nb_OriginName";
            this.nb_OriginName.Size = new System.Drawing.Size(174, 20);
            this.nb_OriginName.TabIndex = 1;
            this.nb_OriginName.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lb_DisplayName
            // 
            this.lb_DisplayName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_DisplayName.AutoSize = true;
            this.lb_DisplayName.Location = new System.Drawing.Point(3, 38);
            this.lb_DisplayName.Name = "lb_DisplayName";
            this.lb_DisplayName.Size = new System.Drawing.Size(55, 13);
            this.lb_DisplayName.TabIndex = 2;
            this.lb_DisplayName.Text = "表示名:";
            // 
            // nb_DisplayName
            // 
            this.nb_DisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nb_DisplayName.DecimalPlaces = 1;
            this.nb_DisplayName.Location = new System.Drawing.Point(83, 35);
            this.nb_DisplayName.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nb_DisplayName.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nb_DisplayName.Name = "nb_DisplayName";
            this.nb_DisplayName.Size = new System.Drawing.Size(174, 20);
            this.nb_DisplayName.TabIndex = 3;
            this.nb_DisplayName.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lb_Value
            // 
            this.lb_Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_Value.AutoSize = true;
            this.lb_Value.Location = new System.Drawing.Point(3, 68);
            this.lb_Value.Name = "lb_Value";
            this.lb_Value.Size = new System.Drawing.Size(55, 13);
            this.lb_Value.TabIndex = 4;
            this.lb_Value.Text = "値:";
            // 
            // nb_Value
            // 
            this.nb_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nb_Value.DecimalPlaces = 1;
            this.nb_Value.Location = new System.Drawing.Point(83, 65);
            this.nb_Value.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nb_Value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nb_Value.Name = "nb_Value";
            this.nb_Value.Size = new System.Drawing.Size(174, 20);
            this.nb_Value.TabIndex = 5;
            this.nb_Value.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UI_ResizeColumn
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(260, 130);
            this.Controls.Add(this.tb_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_ResizeColumn";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "列幅";
            this.tb_Main.ResumeLayout(false);
            this.tb_Size.ResumeLayout(false);
            this.tb_Size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_OriginName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_DisplayName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_Value)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TableLayoutPanel tb_Main;
        private System.Windows.Forms.TableLayoutPanel tb_Size;
        private System.Windows.Forms.Label lb_OriginName;
        private System.Windows.Forms.NumericUpDown nb_OriginName;
        private System.Windows.Forms.Label lb_DisplayName;
        private System.Windows.Forms.NumericUpDown nb_DisplayName;
        private System.Windows.Forms.Label lb_Value;
        private System.Windows.Forms.NumericUpDown nb_Value;
    }
}
