namespace TTLT55
{
    partial class frmManageNoiDen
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageNoiDen));
            this.TTLT5508_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5508_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdEdit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdCancel = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.dtgNoiDen = new System.Windows.Forms.DataGridView();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblTenNoiDen = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblMaNoiDen = new System.Windows.Forms.Label();
            this.TTLT5508_uicmdManToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgNoiDen)).BeginInit();
            this.grpEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5508_uicmdManToolBar
            // 
            this.TTLT5508_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5508_cmdNew,
            this.TTLT5508_cmdEdit,
            this.TTLT5508_cmdDel,
            this.TTLT5508_cmdSave,
            this.TTLT5508_cmdCancel,
            this.TTLT5508_cmdHelp,
            this.TTLT5508_cmdExit});
            this.TTLT5508_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5508_uicmdManToolBar.Name = "TTLT5508_uicmdManToolBar";
            this.TTLT5508_uicmdManToolBar.Size = new System.Drawing.Size(470, 25);
            this.TTLT5508_uicmdManToolBar.TabIndex = 31;
            this.TTLT5508_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5508_cmdNew
            // 
            this.TTLT5508_cmdNew.Image = global::TT01.Properties.Resources.New;
            this.TTLT5508_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdNew.Name = "TTLT5508_cmdNew";
            this.TTLT5508_cmdNew.Size = new System.Drawing.Size(82, 22);
            this.TTLT5508_cmdNew.Text = "Thêm mới";
            this.TTLT5508_cmdNew.ToolTipText = "Thêm mới";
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
            this.TTLT5508_cmdDel.ToolTipText = "Xóa";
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
            this.TTLT5508_cmdSave.ToolTipText = "Ghi";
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
            this.TTLT5508_cmdCancel.ToolTipText = "Hủy";
            this.TTLT5508_cmdCancel.Click += new System.EventHandler(this.TTLT5508_cmdCancel_Click);
            // 
            // TTLT5508_cmdHelp
            // 
            this.TTLT5508_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5508_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdHelp.Name = "TTLT5508_cmdHelp";
            this.TTLT5508_cmdHelp.Size = new System.Drawing.Size(72, 22);
            this.TTLT5508_cmdHelp.Text = "Trợ giúp";
            this.TTLT5508_cmdHelp.Visible = false;
            this.TTLT5508_cmdHelp.Click += new System.EventHandler(this.TTLT5508_cmdHelp_Click);
            // 
            // TTLT5508_cmdExit
            // 
            this.TTLT5508_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5508_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdExit.Name = "TTLT5508_cmdExit";
            this.TTLT5508_cmdExit.Size = new System.Drawing.Size(58, 22);
            this.TTLT5508_cmdExit.Text = "Thoát";
            this.TTLT5508_cmdExit.Click += new System.EventHandler(this.TTLT5508_cmdExit_Click);
            // 
            // dtgNoiDen
            // 
            this.dtgNoiDen.AllowUserToAddRows = false;
            this.dtgNoiDen.AllowUserToDeleteRows = false;
            this.dtgNoiDen.AllowUserToResizeRows = false;
            this.dtgNoiDen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgNoiDen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgNoiDen.Location = new System.Drawing.Point(5, 113);
            this.dtgNoiDen.MultiSelect = false;
            this.dtgNoiDen.Name = "dtgNoiDen";
            this.dtgNoiDen.ReadOnly = true;
            this.dtgNoiDen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgNoiDen.Size = new System.Drawing.Size(460, 228);
            this.dtgNoiDen.TabIndex = 32;
            this.dtgNoiDen.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgNoiDen_CellClick);
            this.dtgNoiDen.SelectionChanged += new System.EventHandler(this.dtgNoiDen_SelectionChanged);
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.txtName);
            this.grpEdit.Controls.Add(this.lblTenNoiDen);
            this.grpEdit.Controls.Add(this.txtCode);
            this.grpEdit.Controls.Add(this.lblMaNoiDen);
            this.grpEdit.Location = new System.Drawing.Point(5, 29);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(460, 78);
            this.grpEdit.TabIndex = 33;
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
            // frmManageNoiDen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 345);
            this.Controls.Add(this.grpEdit);
            this.Controls.Add(this.dtgNoiDen);
            this.Controls.Add(this.TTLT5508_uicmdManToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageNoiDen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quản lý danh mục nơi đến";
            this.Load += new System.EventHandler(this.frmManageNoiDen_Load);
            this.TTLT5508_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5508_uicmdManToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgNoiDen)).EndInit();
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TTLT5508_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdNew;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdEdit;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdDel;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdExit;
        private System.Windows.Forms.DataGridView dtgNoiDen;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblTenNoiDen;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblMaNoiDen;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdSave;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdCancel;
    }
}
