namespace TTLT55
{
    partial class frmDocumentConfig
    {
        /// <summary>
        /// Required designer variable.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocumentConfig));
            this.TTLT5503_grdCharacterConfig = new System.Windows.Forms.DataGridView();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bold = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CharacterSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLT5504_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5504_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.grpDocument = new System.Windows.Forms.GroupBox();
            this.chkBold = new System.Windows.Forms.CheckBox();
            this.cboKieuChu = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCoChu = new System.Windows.Forms.ComboBox();
            this.lblLoaiChu = new System.Windows.Forms.Label();
            this.cboLoaiChu = new System.Windows.Forms.ComboBox();
            this.txtTenChitiet = new System.Windows.Forms.TextBox();
            this.lblTenChitiet = new System.Windows.Forms.Label();
            this.txtMaChitiet = new System.Windows.Forms.TextBox();
            this.lblItemCode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5503_grdCharacterConfig)).BeginInit();
            this.TTLT5504_uicmdManToolBar.SuspendLayout();
            this.grpDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5503_grdCharacterConfig
            // 
            this.TTLT5503_grdCharacterConfig.AllowUserToAddRows = false;
            this.TTLT5503_grdCharacterConfig.AllowUserToDeleteRows = false;
            this.TTLT5503_grdCharacterConfig.AllowUserToResizeRows = false;
            this.TTLT5503_grdCharacterConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TTLT5503_grdCharacterConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TTLT5503_grdCharacterConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemCode,
            this.ItemName,
            this.Bold,
            this.CharacterSize});
            this.TTLT5503_grdCharacterConfig.Location = new System.Drawing.Point(3, 166);
            this.TTLT5503_grdCharacterConfig.MultiSelect = false;
            this.TTLT5503_grdCharacterConfig.Name = "TTLT5503_grdCharacterConfig";
            this.TTLT5503_grdCharacterConfig.ReadOnly = true;
            this.TTLT5503_grdCharacterConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TTLT5503_grdCharacterConfig.Size = new System.Drawing.Size(583, 299);
            this.TTLT5503_grdCharacterConfig.TabIndex = 43;
            this.TTLT5503_grdCharacterConfig.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TTLT5503_grdCharacterConfig_CellClick);
            this.TTLT5503_grdCharacterConfig.SelectionChanged += new System.EventHandler(this.TTLT5503_grdCharacterConfig_SelectionChanged);
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "Mã Chi tiết";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "Tên chi tiết";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 250;
            // 
            // Bold
            // 
            this.Bold.DataPropertyName = "Bold";
            this.Bold.HeaderText = "Chữ đậm";
            this.Bold.Name = "Bold";
            this.Bold.ReadOnly = true;
            this.Bold.Width = 70;
            // 
            // CharacterSize
            // 
            this.CharacterSize.DataPropertyName = "CharacterSize";
            this.CharacterSize.HeaderText = "Cỡ chữ";
            this.CharacterSize.Name = "CharacterSize";
            this.CharacterSize.ReadOnly = true;
            // 
            // TTLT5504_uicmdManToolBar
            // 
            this.TTLT5504_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5504_cmdSave,
            this.TTLT5504_cmdHelp,
            this.TTLT5504_cmdExit});
            this.TTLT5504_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5504_uicmdManToolBar.Name = "TTLT5504_uicmdManToolBar";
            this.TTLT5504_uicmdManToolBar.Size = new System.Drawing.Size(590, 25);
            this.TTLT5504_uicmdManToolBar.TabIndex = 44;
            this.TTLT5504_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5504_cmdSave
            // 
            this.TTLT5504_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5504_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdSave.Name = "TTLT5504_cmdSave";
            this.TTLT5504_cmdSave.Size = new System.Drawing.Size(45, 22);
            this.TTLT5504_cmdSave.Text = "Ghi";
            this.TTLT5504_cmdSave.Click += new System.EventHandler(this.TTLT5504_cmdSave_Click);
            // 
            // TTLT5504_cmdHelp
            // 
            this.TTLT5504_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5504_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdHelp.Name = "TTLT5504_cmdHelp";
            this.TTLT5504_cmdHelp.Size = new System.Drawing.Size(72, 22);
            this.TTLT5504_cmdHelp.Text = "Trợ giúp";
            this.TTLT5504_cmdHelp.Visible = false;
            this.TTLT5504_cmdHelp.Click += new System.EventHandler(this.TTLT5504_cmdHelp_Click);
            // 
            // TTLT5504_cmdExit
            // 
            this.TTLT5504_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5504_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdExit.Name = "TTLT5504_cmdExit";
            this.TTLT5504_cmdExit.Size = new System.Drawing.Size(58, 22);
            this.TTLT5504_cmdExit.Text = "Thoát";
            this.TTLT5504_cmdExit.Click += new System.EventHandler(this.TTLT5504_cmdExit_Click);
            // 
            // grpDocument
            // 
            this.grpDocument.Controls.Add(this.chkBold);
            this.grpDocument.Controls.Add(this.cboKieuChu);
            this.grpDocument.Controls.Add(this.label2);
            this.grpDocument.Controls.Add(this.label1);
            this.grpDocument.Controls.Add(this.cboCoChu);
            this.grpDocument.Controls.Add(this.lblLoaiChu);
            this.grpDocument.Controls.Add(this.cboLoaiChu);
            this.grpDocument.Controls.Add(this.txtTenChitiet);
            this.grpDocument.Controls.Add(this.lblTenChitiet);
            this.grpDocument.Controls.Add(this.txtMaChitiet);
            this.grpDocument.Controls.Add(this.lblItemCode);
            this.grpDocument.Location = new System.Drawing.Point(4, 32);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(582, 128);
            this.grpDocument.TabIndex = 45;
            this.grpDocument.TabStop = false;
            this.grpDocument.Text = "Thông tin chi tiết";
            // 
            // chkBold
            // 
            this.chkBold.AutoSize = true;
            this.chkBold.Location = new System.Drawing.Point(407, 100);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(48, 17);
            this.chkBold.TabIndex = 10;
            this.chkBold.Text = "Đậm";
            this.chkBold.UseVisualStyleBackColor = true;
            // 
            // cboKieuChu
            // 
            this.cboKieuChu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKieuChu.FormattingEnabled = true;
            this.cboKieuChu.Items.AddRange(new object[] {
            "Đứng",
            "Nghiêng",
            "Gạch chân"});
            this.cboKieuChu.Location = new System.Drawing.Point(75, 98);
            this.cboKieuChu.Name = "cboKieuChu";
            this.cboKieuChu.Size = new System.Drawing.Size(326, 21);
            this.cboKieuChu.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Kiểu chữ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Cỡ chữ";
            // 
            // cboCoChu
            // 
            this.cboCoChu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCoChu.FormattingEnabled = true;
            this.cboCoChu.Items.AddRange(new object[] {
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.cboCoChu.Location = new System.Drawing.Point(335, 70);
            this.cboCoChu.Name = "cboCoChu";
            this.cboCoChu.Size = new System.Drawing.Size(239, 21);
            this.cboCoChu.TabIndex = 6;
            // 
            // lblLoaiChu
            // 
            this.lblLoaiChu.AutoSize = true;
            this.lblLoaiChu.Location = new System.Drawing.Point(12, 74);
            this.lblLoaiChu.Name = "lblLoaiChu";
            this.lblLoaiChu.Size = new System.Drawing.Size(48, 13);
            this.lblLoaiChu.TabIndex = 5;
            this.lblLoaiChu.Text = "Loại chữ";
            // 
            // cboLoaiChu
            // 
            this.cboLoaiChu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLoaiChu.FormattingEnabled = true;
            this.cboLoaiChu.Items.AddRange(new object[] {
            "In hoa",
            "In thường"});
            this.cboLoaiChu.Location = new System.Drawing.Point(75, 70);
            this.cboLoaiChu.Name = "cboLoaiChu";
            this.cboLoaiChu.Size = new System.Drawing.Size(207, 21);
            this.cboLoaiChu.TabIndex = 4;
            // 
            // txtTenChitiet
            // 
            this.txtTenChitiet.Location = new System.Drawing.Point(75, 43);
            this.txtTenChitiet.Name = "txtTenChitiet";
            this.txtTenChitiet.ReadOnly = true;
            this.txtTenChitiet.Size = new System.Drawing.Size(499, 20);
            this.txtTenChitiet.TabIndex = 3;
            // 
            // lblTenChitiet
            // 
            this.lblTenChitiet.AutoSize = true;
            this.lblTenChitiet.Location = new System.Drawing.Point(9, 46);
            this.lblTenChitiet.Name = "lblTenChitiet";
            this.lblTenChitiet.Size = new System.Drawing.Size(60, 13);
            this.lblTenChitiet.TabIndex = 2;
            this.lblTenChitiet.Text = "Tên chi tiết";
            // 
            // txtMaChitiet
            // 
            this.txtMaChitiet.Location = new System.Drawing.Point(74, 17);
            this.txtMaChitiet.Name = "txtMaChitiet";
            this.txtMaChitiet.ReadOnly = true;
            this.txtMaChitiet.Size = new System.Drawing.Size(133, 20);
            this.txtMaChitiet.TabIndex = 1;
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Location = new System.Drawing.Point(9, 20);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(56, 13);
            this.lblItemCode.TabIndex = 0;
            this.lblItemCode.Text = "Mã chi tiết";
            // 
            // frmDocumentConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 468);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.TTLT5504_uicmdManToolBar);
            this.Controls.Add(this.TTLT5503_grdCharacterConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocumentConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình chi tiết trình bày thể thức";
            this.Load += new System.EventHandler(this.frmDocumentConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5503_grdCharacterConfig)).EndInit();
            this.TTLT5504_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5504_uicmdManToolBar.PerformLayout();
            this.grpDocument.ResumeLayout(false);
            this.grpDocument.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView TTLT5503_grdCharacterConfig;
        private System.Windows.Forms.ToolStrip TTLT5504_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdSave;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdExit;
        private System.Windows.Forms.GroupBox grpDocument;
        private System.Windows.Forms.Label lblLoaiChu;
        private System.Windows.Forms.ComboBox cboLoaiChu;
        private System.Windows.Forms.TextBox txtTenChitiet;
        private System.Windows.Forms.Label lblTenChitiet;
        private System.Windows.Forms.TextBox txtMaChitiet;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.ComboBox cboKieuChu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboCoChu;
        private System.Windows.Forms.CheckBox chkBold;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Bold;
        private System.Windows.Forms.DataGridViewTextBoxColumn CharacterSize;
    }
}
