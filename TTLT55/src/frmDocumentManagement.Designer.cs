using System.Drawing;

namespace TTLT55
{
    partial class frmDocumentManagement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocumentManagement));
            this.TTLT5505_cmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5505_cmdDataEntry = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdOpen = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdRefesh = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_grdDocuments = new System.Windows.Forms.DataGridView();
            this.TTLT5505_cmdWord = new System.Windows.Forms.ToolStripButton();
            this.TTLT5505_cmdManToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5505_grdDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // TTLT5505_cmdManToolBar
            // 
            this.TTLT5505_cmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5505_cmdDataEntry,
            this.TTLT5505_cmdOpen,
            this.TTLT5505_cmdPrint,
            this.TTLT5505_cmdWord,
            this.TTLT5505_cmdDel,
            this.TTLT5505_cmdHelp,
            this.TTLT5505_cmdRefesh,
            this.TTLT5505_cmdExit});
            this.TTLT5505_cmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5505_cmdManToolBar.Name = "TTLT5505_cmdManToolBar";
            this.TTLT5505_cmdManToolBar.Size = new System.Drawing.Size(738, 25);
            this.TTLT5505_cmdManToolBar.TabIndex = 24;
            // 
            // TTLT5505_cmdDataEntry
            // 
            this.TTLT5505_cmdDataEntry.Image = global::TT01.Properties.Resources.New;
            this.TTLT5505_cmdDataEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdDataEntry.Name = "TTLT5505_cmdDataEntry";
            this.TTLT5505_cmdDataEntry.Size = new System.Drawing.Size(82, 22);
            this.TTLT5505_cmdDataEntry.Text = "Tạo mới";
            this.TTLT5505_cmdDataEntry.Click += new System.EventHandler(this.TTLT5505_cmdDataEntry_Click);
            // 
            // TTLT5505_cmdOpen
            // 
            this.TTLT5505_cmdOpen.Image = global::TT01.Properties.Resources.OpenFolder;
            this.TTLT5505_cmdOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdOpen.Name = "TTLT5505_cmdOpen";
            this.TTLT5505_cmdOpen.Size = new System.Drawing.Size(53, 22);
            this.TTLT5505_cmdOpen.Text = "Sửa";
            this.TTLT5505_cmdOpen.Click += new System.EventHandler(this.TTLT5505_cmdOpen_Click);
            // 
            // TTLT5505_cmdPrint
            // 
            this.TTLT5505_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5505_cmdPrint.Image")));
            this.TTLT5505_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdPrint.Name = "TTLT5505_cmdPrint";
            this.TTLT5505_cmdPrint.Size = new System.Drawing.Size(42, 22);
            this.TTLT5505_cmdPrint.Text = "In";
            this.TTLT5505_cmdPrint.Click += new System.EventHandler(this.TTLT5505_cmdPrint_Click);
            // 
            // TTLT5505_cmdDel
            // 
            this.TTLT5505_cmdDel.Image = global::TT01.Properties.Resources.Delete;
            this.TTLT5505_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdDel.Name = "TTLT5505_cmdDel";
            this.TTLT5505_cmdDel.Size = new System.Drawing.Size(53, 22);
            this.TTLT5505_cmdDel.Text = "Xóa";
            this.TTLT5505_cmdDel.Click += new System.EventHandler(this.TTLT5505_cmdDel_Click);
            // 
            // TTLT5505_cmdHelp
            // 
            this.TTLT5505_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5505_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdHelp.Name = "TTLT5505_cmdHelp";
            this.TTLT5505_cmdHelp.Size = new System.Drawing.Size(82, 22);
            this.TTLT5505_cmdHelp.Text = "Trợ giúp";
            this.TTLT5505_cmdHelp.Visible = false;
            this.TTLT5505_cmdHelp.Click += new System.EventHandler(this.TTLT5505_cmdHelp_Click);
            // 
            // TTLT5505_cmdRefesh
            // 
            this.TTLT5505_cmdRefesh.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5505_cmdRefesh.Image")));
            this.TTLT5505_cmdRefesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdRefesh.Name = "TTLT5505_cmdRefesh";
            this.TTLT5505_cmdRefesh.Size = new System.Drawing.Size(147, 22);
            this.TTLT5505_cmdRefesh.Text = "Xem lại danh sách";
            this.TTLT5505_cmdRefesh.ToolTipText = "Xem lại danh sách";
            this.TTLT5505_cmdRefesh.Click += new System.EventHandler(this.TTLT5505_cmdRefesh_Click);
            // 
            // TTLT5505_cmdExit
            // 
            this.TTLT5505_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5505_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdExit.Name = "TTLT5505_cmdExit";
            this.TTLT5505_cmdExit.Size = new System.Drawing.Size(67, 22);
            this.TTLT5505_cmdExit.Text = "Thoát";
            this.TTLT5505_cmdExit.Click += new System.EventHandler(this.TTLT5505_cmdExit_Click);
            // 
            // TTLT5505_grdDocuments
            // 
            this.TTLT5505_grdDocuments.AllowUserToAddRows = false;
            this.TTLT5505_grdDocuments.AllowUserToDeleteRows = false;
            this.TTLT5505_grdDocuments.AllowUserToOrderColumns = true;
            this.TTLT5505_grdDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TTLT5505_grdDocuments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.TTLT5505_grdDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TTLT5505_grdDocuments.Location = new System.Drawing.Point(7, 28);
            this.TTLT5505_grdDocuments.MultiSelect = false;
            this.TTLT5505_grdDocuments.Name = "TTLT5505_grdDocuments";
            this.TTLT5505_grdDocuments.RowHeadersVisible = false;
            this.TTLT5505_grdDocuments.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.TTLT5505_grdDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TTLT5505_grdDocuments.Size = new System.Drawing.Size(726, 443);
            this.TTLT5505_grdDocuments.TabIndex = 27;
            this.TTLT5505_grdDocuments.DoubleClick += new System.EventHandler(this.TTLT5505_grdDocuments_DoubleClick);
            // 
            // TTLT5505_cmdWord
            // 
            this.TTLT5505_cmdWord.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5505_cmdWord.Image")));
            this.TTLT5505_cmdWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5505_cmdWord.Name = "TTLT5505_cmdWord";
            this.TTLT5505_cmdWord.Size = new System.Drawing.Size(167, 22);
            this.TTLT5505_cmdWord.Text = "Xuất ra tệp MS Word";
            this.TTLT5505_cmdWord.ToolTipText = "Xuất ra tệp MS Word";
            this.TTLT5505_cmdWord.Click += new System.EventHandler(this.TTLT5505_cmdWord_Click);
            // 
            // frmDocumentManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 472);
            this.Controls.Add(this.TTLT5505_grdDocuments);
            this.Controls.Add(this.TTLT5505_cmdManToolBar);
            this.Name = "frmDocumentManagement";
            this.ShowIcon = false;
            this.Text = "Quản lý văn bản";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDocumentManagement_Load);
            this.TTLT5505_cmdManToolBar.ResumeLayout(false);
            this.TTLT5505_cmdManToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5505_grdDocuments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TTLT5505_cmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdDataEntry;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdOpen;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdPrint;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdDel;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdExit;
        private System.Windows.Forms.DataGridView TTLT5505_grdDocuments;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdRefesh;
        private System.Windows.Forms.ToolStripButton TTLT5505_cmdWord;
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();
    }
}
