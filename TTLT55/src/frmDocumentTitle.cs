/*
 * Dialog for editing a document title held in a Field. A caller may pass a Field whose Value fills
 * the text box. Save writes the trimmed text back into that Field, wraps it in a Parameter and
 * raises EndWizard, then closes and disposes the form. Exit closes without raising the event. The
 * window has no control box, so the toolbar is the only way out.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using schema;
using TTLT55.Utils;

namespace TTLT55
{
	public class frmDocumentTitle: Form
	{
		# region Tao Event
		/// <summary>
		/// Raised only by Save; Exit closes silently, so subscribers get nothing on cancel.
		/// </summary>
		public event FormEventHandler EndWizard;

		// tao delegate de goi event
		protected void OnEndWizardFormClosing(Parameter wizParam)
		{
			// Skips raising when nobody subscribed. The sender is null, so handlers must read the
			// result from the event args.
			if(EndWizard != null)
			{
				EndWizard(null, new FormEventArgs(wizParam) );
			}
		}

		public delegate void FormEventHandler(object sender, FormEventArgs e);
		#endregion

		#region KHAI BAO BIEN
		Field objField;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip TTLT5504_uicmdManToolBar;
		private System.Windows.Forms.ToolStripButton TTLT5504_cmdSave;
		private System.Windows.Forms.ToolStripButton TTLT5504_cmdHelp;
		private System.Windows.Forms.ToolStripButton TTLT5504_cmdExit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDocTitle;
		#endregion

		#region FORM EVENT LOAD
		public frmDocumentTitle()
		{
			InitializeComponent();
			// Without a caller's field a new one is created, so Save still has an object to write
			// into.
			objField = new Field();
		}
		#endregion

		#region FORM EVENT LOAD
		public frmDocumentTitle(Field objField)
		{
			InitializeComponent();
			this.objField = objField;
			// Prefills the text box; objField must not be null here.
			txtDocTitle.Text = objField.Value ;
		}
		#endregion

		#region

		private void TTLT5504_cmdExit_Click(object sender, EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		#endregion

		#region FORM EVENT CLICK SAVE

		private void TTLT5504_cmdSave_Click(object sender, EventArgs e)
		{
			// Surrounding whitespace is dropped, so "  Report " is stored as "Report".
			objField.Value = txtDocTitle.Text.Trim();
			Parameter wizPara = new Parameter();
			wizPara.SetPara(objField);
			// The event fires before Close and Dispose, so handlers run while the form still
			// exists.
			OnEndWizardFormClosing(wizPara);
			this.Close();
			this.Dispose();

		}

		#endregion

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
            this.TTLT5504_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5504_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDocTitle = new System.Windows.Forms.TextBox();
            this.TTLT5504_uicmdManToolBar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5504_uicmdManToolBar
            // 
            this.TTLT5504_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5504_cmdSave,
            this.TTLT5504_cmdHelp,
            this.TTLT5504_cmdExit});
            this.TTLT5504_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5504_uicmdManToolBar.Name = "TTLT5504_uicmdManToolBar";
            this.TTLT5504_uicmdManToolBar.Size = new System.Drawing.Size(393, 25);
            this.TTLT5504_uicmdManToolBar.TabIndex = 30;
            this.TTLT5504_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5504_cmdSave
            // 
            this.TTLT5504_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5504_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdSave.Name = "TTLT5504_cmdSave";
            this.TTLT5504_cmdSave.Size = new System.Drawing.Size(42, 22);
            this.TTLT5504_cmdSave.Text = "Ghi";
            this.TTLT5504_cmdSave.Click += new System.EventHandler(this.TTLT5504_cmdSave_Click);
            // 
            // TTLT5504_cmdHelp
            // 
            this.TTLT5504_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5504_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdHelp.Name = "TTLT5504_cmdHelp";
            this.TTLT5504_cmdHelp.Size = new System.Drawing.Size(66, 22);
            this.TTLT5504_cmdHelp.Text = "Trợ giúp";
            this.TTLT5504_cmdHelp.Visible = false;
            // 
            // TTLT5504_cmdExit
            // 
            this.TTLT5504_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5504_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdExit.Name = "TTLT5504_cmdExit";
            this.TTLT5504_cmdExit.Size = new System.Drawing.Size(55, 22);
            this.TTLT5504_cmdExit.Text = "Thoát";
            this.TTLT5504_cmdExit.Click += new System.EventHandler(this.TTLT5504_cmdExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDocTitle);
            this.groupBox1.Location = new System.Drawing.Point(5, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 127);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tiêu đề tài liệu";
            // 
            // txtDocTitle
            // 
            this.txtDocTitle.Location = new System.Drawing.Point(7, 19);
            this.txtDocTitle.Multiline = true;
            this.txtDocTitle.Name = "txtDocTitle";
            this.txtDocTitle.Size = new System.Drawing.Size(369, 100);
            this.txtDocTitle.TabIndex = 34;
            // 
            // frmDocumentTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 159);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TTLT5504_uicmdManToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDocumentTitle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập tên văn bản";
            this.TTLT5504_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5504_uicmdManToolBar.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
