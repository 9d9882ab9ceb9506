/*
 * Shows a read-only list of permissions. On Load it binds the list that QuyenHan returns to a grid
 * whose columns read each item's Code and Name members. Exit closes and disposes the form. The
 * Help handler opens the file path that Location.Path returns for the key HelpFile, but its button
 * is hidden in the designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Document.Business;
using DataLocation;

namespace TTLT55
{
	public class frmDanhmuc_QuyenHan : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView TTLT5503_grdQuyenHan;
		private System.Windows.Forms.ToolStrip TTLT5504_uicmdManToolBar;
		private System.Windows.Forms.ToolStripButton TTLT5504_cmdHelp;
		private System.Windows.Forms.ToolStripButton TTLT5504_cmdExit;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Ten;

		public frmDanhmuc_QuyenHan()
		{
			InitializeComponent();
		}
		private void frmDanhmuc_QuyenHan_Load(object sender, System.EventArgs e)
		{
			QuyenHan objQuyenHan = new QuyenHan();
			// Grid columns bind by DataPropertyName, so items without Code or Name members would
			// leave those cells blank.
			TTLT5503_grdQuyenHan.DataSource = objQuyenHan.QuyenHans();
		}

		private void TTLT5504_cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
			// Dispose after Close releases the form's resources even when it was shown modally,
			// where Close alone only hides it.
			this.Dispose();
		}

		private void TTLT5504_cmdHelp_Click(object sender, System.EventArgs e)
		{
			Location objLocation = new Location();
			string sFile = objLocation.Path("HelpFile");
			Help.ShowHelp(this, sFile);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Khoi tao form</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTLT55.frmDanhmuc_QuyenHan));
            this.TTLT5503_grdQuyenHan = new System.Windows.Forms.DataGridView();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ten = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLT5504_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5504_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdExit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5503_grdQuyenHan)).BeginInit();
            this.TTLT5504_uicmdManToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5503_grdQuyenHan
            // 
            this.TTLT5503_grdQuyenHan.AllowUserToAddRows = false;
            this.TTLT5503_grdQuyenHan.AllowUserToDeleteRows = false;
            this.TTLT5503_grdQuyenHan.AllowUserToResizeRows = false;
            this.TTLT5503_grdQuyenHan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.TTLT5503_grdQuyenHan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TTLT5503_grdQuyenHan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Ten});
            this.TTLT5503_grdQuyenHan.Location = new System.Drawing.Point(6, 36);
            this.TTLT5503_grdQuyenHan.MultiSelect = false;
            this.TTLT5503_grdQuyenHan.Name = "TTLT5503_grdQuyenHan";
            this.TTLT5503_grdQuyenHan.ReadOnly = true;
            this.TTLT5503_grdQuyenHan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TTLT5503_grdQuyenHan.Size = new System.Drawing.Size(517, 341);
            this.TTLT5503_grdQuyenHan.TabIndex = 46;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Mã";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Ten
            // 
            this.Ten.DataPropertyName = "Name";
            this.Ten.HeaderText = "Tên quyền hạn";
            this.Ten.Name = "Ten";
            this.Ten.ReadOnly = true;
            this.Ten.Width = 350;
            // 
            // TTLT5504_uicmdManToolBar
            // 
            this.TTLT5504_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5504_cmdHelp,
            this.TTLT5504_cmdExit});
            this.TTLT5504_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5504_uicmdManToolBar.Name = "TTLT5504_uicmdManToolBar";
            this.TTLT5504_uicmdManToolBar.Size = new System.Drawing.Size(531, 25);
            this.TTLT5504_uicmdManToolBar.TabIndex = 47;
            this.TTLT5504_uicmdManToolBar.Text = "toolStrip1";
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
            // frmDanhmuc_QuyenHan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 380);
            this.Controls.Add(this.TTLT5504_uicmdManToolBar);
            this.Controls.Add(this.TTLT5503_grdQuyenHan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDanhmuc_QuyenHan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục quyền hạn";
            this.Load += new System.EventHandler(this.frmDanhmuc_QuyenHan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5503_grdQuyenHan)).EndInit();
            this.TTLT5504_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5504_uicmdManToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
	}
}
