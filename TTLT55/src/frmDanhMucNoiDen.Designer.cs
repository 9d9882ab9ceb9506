namespace TTLT55
{
    partial class frmDanhMucNoiDen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDanhMucNoiDen));
            this.grvNoiDen = new System.Windows.Forms.DataGridView();
            this.TTLT5504_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5504_cmdGhi = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.chkChonTatCa = new System.Windows.Forms.CheckBox();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblTenNoiDen = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblMaNoiDen = new System.Windows.Forms.Label();
            this.Chon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TenNoiDen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLT5508_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdEdit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdCancel = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.grvNoiDen)).BeginInit();
            this.TTLT5504_uicmdManToolBar.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grvNoiDen
            // 
            this.grvNoiDen.AllowUserToAddRows = false;
            this.grvNoiDen.AllowUserToDeleteRows = false;
            this.grvNoiDen.AllowUserToResizeColumns = false;
            this.grvNoiDen.AllowUserToResizeRows = false;
            this.grvNoiDen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grvNoiDen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grvNoiDen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chon,
            this.TenNoiDen,
            this.Ma});
            this.grvNoiDen.Location = new System.Drawing.Point(5, 112);
            this.grvNoiDen.Name = "grvNoiDen";
            this.grvNoiDen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grvNoiDen.Size = new System.Drawing.Size(460, 242);
            this.grvNoiDen.TabIndex = 0;
            this.grvNoiDen.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grvNoiDen_CellClick);
            this.grvNoiDen.SelectionChanged += new System.EventHandler(this.grvNoiDen_SelectionChanged);
            // 
            // TTLT5504_uicmdManToolBar
            // 
            this.TTLT5504_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5504_cmdGhi,
            this.TTLT5508_cmdNew,
            this.TTLT5508_cmdEdit,
            this.TTLT5508_cmdDel,
            this.TTLT5508_cmdSave,
            this.TTLT5508_cmdCancel,
            this.TTLT5504_cmdHelp,
            this.TTLT5504_cmdExit});
            this.TTLT5504_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5504_uicmdManToolBar.Name = "TTLT5504_uicmdManToolBar";
            this.TTLT5504_uicmdManToolBar.Size = new System.Drawing.Size(468, 25);
            this.TTLT5504_uicmdManToolBar.TabIndex = 48;
            this.TTLT5504_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5504_cmdGhi
            // 
            this.TTLT5504_cmdGhi.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5504_cmdGhi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdGhi.Name = "TTLT5504_cmdGhi";
            this.TTLT5504_cmdGhi.Size = new System.Drawing.Size(56, 22);
            this.TTLT5504_cmdGhi.Text = "Chọn";
            this.TTLT5504_cmdGhi.Click += new System.EventHandler(this.TTLT5504_cmdGhi_Click);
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
            // chkChonTatCa
            // 
            this.chkChonTatCa.AutoSize = true;
            this.chkChonTatCa.Location = new System.Drawing.Point(65, 116);
            this.chkChonTatCa.Name = "chkChonTatCa";
            this.chkChonTatCa.Size = new System.Drawing.Size(15, 14);
            this.chkChonTatCa.TabIndex = 49;
            this.chkChonTatCa.UseVisualStyleBackColor = true;
            this.chkChonTatCa.Click += new System.EventHandler(this.chkChonTatCa_Click);
            // 
            // grpEdit
            // 
            this.grpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEdit.Controls.Add(this.txtName);
            this.grpEdit.Controls.Add(this.lblTenNoiDen);
            this.grpEdit.Controls.Add(this.txtCode);
            this.grpEdit.Controls.Add(this.lblMaNoiDen);
            this.grpEdit.Location = new System.Drawing.Point(5, 28);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(460, 78);
            this.grpEdit.TabIndex = 50;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "Thông tin nơi đến";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 45);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(363, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblTenNoiDen
            // 
            this.lblTenNoiDen.AutoSize = true;
            this.lblTenNoiDen.Location = new System.Drawing.Point(7, 45);
            this.lblTenNoiDen.Name = "lblTenNoiDen";
            this.lblTenNoiDen.Size = new System.Drawing.Size(65, 13);
            this.lblTenNoiDen.TabIndex = 2;
            this.lblTenNoiDen.Text = "Tên nơi đến";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(90, 19);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 1;
            // 
            // lblMaNoiDen
            // 
            this.lblMaNoiDen.AutoSize = true;
            this.lblMaNoiDen.Location = new System.Drawing.Point(7, 22);
            this.lblMaNoiDen.Name = "lblMaNoiDen";
            this.lblMaNoiDen.Size = new System.Drawing.Size(22, 13);
            this.lblMaNoiDen.TabIndex = 0;
            this.lblMaNoiDen.Text = "Mã";
            // 
            // Chon
            // 
            this.Chon.HeaderText = "";
            this.Chon.Name = "Chon";
            this.Chon.Width = 50;
            // 
            // TenNoiDen
            // 
            this.TenNoiDen.DataPropertyName = "Name";
            this.TenNoiDen.HeaderText = "Tên nơi đến";
            this.TenNoiDen.Name = "TenNoiDen";
            this.TenNoiDen.ReadOnly = true;
            this.TenNoiDen.Width = 340;
            // 
            // Ma
            // 
            this.Ma.DataPropertyName = "Code";
            this.Ma.HeaderText = "Mã nơi đến";
            this.Ma.Name = "Ma";
            this.Ma.ReadOnly = true;
            this.Ma.Visible = false;
            // 
            // TTLT5508_cmdNew
            // 
            this.TTLT5508_cmdNew.Image = global::TT01.Properties.Resources.New;
            this.TTLT5508_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdNew.Name = "TTLT5508_cmdNew";
            this.TTLT5508_cmdNew.Size = new System.Drawing.Size(58, 22);
            this.TTLT5508_cmdNew.Text = "Thêm";
            this.TTLT5508_cmdNew.Click += new System.EventHandler(this.TTLT5508_cmdNew_Click);
            // 
            // TTLT5508_cmdEdit
            // 
            this.TTLT5508_cmdEdit.Enabled = false;
            this.TTLT5508_cmdEdit.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5508_cmdEdit.Image")));
            this.TTLT5508_cmdEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdEdit.Name = "TTLT5508_cmdEdit";
            this.TTLT5508_cmdEdit.Size = new System.Drawing.Size(46, 22);
            this.TTLT5508_cmdEdit.Text = "Sửa";
            this.TTLT5508_cmdEdit.Click += new System.EventHandler(this.TTLT5508_cmdEdit_Click);
            // 
            // TTLT5508_cmdDel
            // 
            this.TTLT5508_cmdDel.Enabled = false;
            this.TTLT5508_cmdDel.Image = global::TT01.Properties.Resources.Delete;
            this.TTLT5508_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdDel.Name = "TTLT5508_cmdDel";
            this.TTLT5508_cmdDel.Size = new System.Drawing.Size(47, 22);
            this.TTLT5508_cmdDel.Text = "Xóa";
            this.TTLT5508_cmdDel.Click += new System.EventHandler(this.TTLT5508_cmdDel_Click);
            // 
            // TTLT5508_cmdSave
            // 
            this.TTLT5508_cmdSave.Enabled = false;
            this.TTLT5508_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5508_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdSave.Name = "TTLT5508_cmdSave";
            this.TTLT5508_cmdSave.Size = new System.Drawing.Size(45, 22);
            this.TTLT5508_cmdSave.Text = "Ghi";
            this.TTLT5508_cmdSave.Click += new System.EventHandler(this.TTLT5508_cmdSave_Click);
            // 
            // TTLT5508_cmdCancel
            // 
            this.TTLT5508_cmdCancel.Enabled = false;
            this.TTLT5508_cmdCancel.Image = global::TT01.Properties.Resources.Undo;
            this.TTLT5508_cmdCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdCancel.Name = "TTLT5508_cmdCancel";
            this.TTLT5508_cmdCancel.Size = new System.Drawing.Size(49, 22);
            this.TTLT5508_cmdCancel.Text = "Hủy";
            this.TTLT5508_cmdCancel.Click += new System.EventHandler(this.TTLT5508_cmdCancel_Click);
            // 
            // frmDanhMucNoiDen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 357);
            this.Controls.Add(this.grpEdit);
            this.Controls.Add(this.chkChonTatCa);
            this.Controls.Add(this.TTLT5504_uicmdManToolBar);
            this.Controls.Add(this.grvNoiDen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDanhMucNoiDen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục nơi đến";
            this.Load += new System.EventHandler(this.frmDanhMucNoiDen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grvNoiDen)).EndInit();
            this.TTLT5504_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5504_uicmdManToolBar.PerformLayout();
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grvNoiDen;
        private System.Windows.Forms.ToolStrip TTLT5504_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdExit;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdGhi;
        private System.Windows.Forms.CheckBox chkChonTatCa;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblTenNoiDen;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblMaNoiDen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Chon;
        private System.Windows.Forms.DataGridViewTextBoxColumn TenNoiDen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ma;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdNew;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdEdit;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdDel;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdSave;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdCancel;
    }
}
