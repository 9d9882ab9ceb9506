namespace TTLT55
{
    partial class frmShortCharacter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShortCharacter));
            this.TTLT5508_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5508_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdEdit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.dtgShortChar = new System.Windows.Forms.DataGridView();
            this.cboDocGroup = new System.Windows.Forms.ComboBox();
            this.TTLT5508_uicmdManToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgShortChar)).BeginInit();
            this.SuspendLayout();
            // 
            // TTLT5508_uicmdManToolBar
            // 
            this.TTLT5508_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5508_cmdNew,
            this.TTLT5508_cmdEdit,
            this.TTLT5508_cmdDel,
            this.TTLT5508_cmdHelp,
            this.TTLT5508_cmdExit});
            this.TTLT5508_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5508_uicmdManToolBar.Name = "TTLT5508_uicmdManToolBar";
            this.TTLT5508_uicmdManToolBar.Size = new System.Drawing.Size(568, 25);
            this.TTLT5508_uicmdManToolBar.TabIndex = 30;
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
            this.TTLT5508_cmdEdit.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5508_cmdEdit.Image")));
            this.TTLT5508_cmdEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdEdit.Name = "TTLT5508_cmdEdit";
            this.TTLT5508_cmdEdit.Size = new System.Drawing.Size(46, 22);
            this.TTLT5508_cmdEdit.Text = "Sửa";
            this.TTLT5508_cmdEdit.Click += new System.EventHandler(this.TTLT5508_cmdEdit_Click);
            // 
            // TTLT5508_cmdDel
            // 
            this.TTLT5508_cmdDel.Image = global::TT01.Properties.Resources.Delete;
            this.TTLT5508_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdDel.Name = "TTLT5508_cmdDel";
            this.TTLT5508_cmdDel.Size = new System.Drawing.Size(47, 22);
            this.TTLT5508_cmdDel.Text = "Xóa";
            this.TTLT5508_cmdDel.ToolTipText = "Xóa";
            this.TTLT5508_cmdDel.Click += new System.EventHandler(this.TTLT5508_cmdDel_Click);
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
            // dtgShortChar
            // 
            this.dtgShortChar.AllowUserToAddRows = false;
            this.dtgShortChar.AllowUserToDeleteRows = false;
            this.dtgShortChar.AllowUserToResizeRows = false;
            this.dtgShortChar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgShortChar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgShortChar.Location = new System.Drawing.Point(8, 58);
            this.dtgShortChar.MultiSelect = false;
            this.dtgShortChar.Name = "dtgShortChar";
            this.dtgShortChar.ReadOnly = true;
            this.dtgShortChar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgShortChar.Size = new System.Drawing.Size(550, 337);
            this.dtgShortChar.TabIndex = 31;
            // 
            // cboDocGroup
            // 
            this.cboDocGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDocGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocGroup.FormattingEnabled = true;
            this.cboDocGroup.Location = new System.Drawing.Point(9, 31);
            this.cboDocGroup.Name = "cboDocGroup";
            this.cboDocGroup.Size = new System.Drawing.Size(549, 21);
            this.cboDocGroup.TabIndex = 32;
            this.cboDocGroup.SelectedIndexChanged += new System.EventHandler(this.cboDocGroup_SelectedIndexChanged);
            // 
            // frmShortCharacter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 401);
            this.Controls.Add(this.cboDocGroup);
            this.Controls.Add(this.dtgShortChar);
            this.Controls.Add(this.TTLT5508_uicmdManToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShortCharacter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmShortCharacter";
            this.Load += new System.EventHandler(this.frmShortCharacter_Load);
            this.TTLT5508_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5508_uicmdManToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgShortChar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TTLT5508_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdExit;
        private System.Windows.Forms.DataGridView dtgShortChar;
        private System.Windows.Forms.ComboBox cboDocGroup;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdNew;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdEdit;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdDel;
    }
}
