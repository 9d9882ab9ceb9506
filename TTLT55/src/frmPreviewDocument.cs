/*
 * Previews a business document by filling a Word template with its data and showing the result in
 * an embedded Word control, with toolbar buttons to save, print, show help or exit. On load the
 * template path is built from the document's type, the template object transforms it and the
 * control opens the produced file. The template object is shared by load, save and close, so save
 * and close rely on load having created it. Closing the form shuts the embedded view, quits its
 * Word application and closes the template's Word object before disposing the form.
 */
using System.Windows.Forms;
using Document.Business;
using WordAPI = Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using DataLocation;
using WinWordControl;
using WordControl = WinWordControl.WinWordControl;
using System;
using System.Drawing.Printing;

namespace TTLT55
{
    /// <summary>
    /// Hiển thị tài liệu.
    /// </summary>
    public class frmPreviewDocument : Language.Language
    {
        #region FormClosed/Dispose

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Any exception while disposing is swallowed, so a failure here never surfaces to
                // the caller.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch { }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TTLT5507_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5507_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5507_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.TTLT5507_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5507_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.wordCtl = new WinWordControl.WinWordControl();
            this.TTLT5507_uicmdManToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5507_uicmdManToolBar
            // 
            this.TTLT5507_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5507_cmdSave,
            this.TTLT5507_cmdPrint,
            this.TTLT5507_cmdHelp,
            this.TTLT5507_cmdExit});
            this.TTLT5507_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5507_uicmdManToolBar.Name = "TTLT5507_uicmdManToolBar";
            this.TTLT5507_uicmdManToolBar.Size = new System.Drawing.Size(792, 25);
            this.TTLT5507_uicmdManToolBar.TabIndex = 29;
            this.TTLT5507_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5507_cmdSave
            // 
            this.TTLT5507_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5507_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5507_cmdSave.Name = "TTLT5507_cmdSave";
            this.TTLT5507_cmdSave.Size = new System.Drawing.Size(42, 22);
            this.TTLT5507_cmdSave.Text = "Ghi";
            this.TTLT5507_cmdSave.Click += new System.EventHandler(this.TTLT5507_cmdSave_Click);
            // 
            // TTLT5507_cmdPrint
            // 
            this.TTLT5507_cmdPrint.Image = global::TT01.Properties.Resources.Printer;
            this.TTLT5507_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5507_cmdPrint.Name = "TTLT5507_cmdPrint";
            this.TTLT5507_cmdPrint.Size = new System.Drawing.Size(37, 22);
            this.TTLT5507_cmdPrint.Text = "In";
            this.TTLT5507_cmdPrint.Click += new System.EventHandler(this.TTLT5507_cmdPrint_Click);
            // 
            // TTLT5507_cmdHelp
            // 
            this.TTLT5507_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5507_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5507_cmdHelp.Name = "TTLT5507_cmdHelp";
            this.TTLT5507_cmdHelp.Size = new System.Drawing.Size(66, 22);
            this.TTLT5507_cmdHelp.Text = "Trợ giúp";
            this.TTLT5507_cmdHelp.Visible = false;
            this.TTLT5507_cmdHelp.Click += new System.EventHandler(this.TTLT5507_cmdHelp_Click);
            // 
            // TTLT5507_cmdExit
            // 
            this.TTLT5507_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5507_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5507_cmdExit.Name = "TTLT5507_cmdExit";
            this.TTLT5507_cmdExit.Size = new System.Drawing.Size(55, 22);
            this.TTLT5507_cmdExit.Text = "Thoát";
            this.TTLT5507_cmdExit.Click += new System.EventHandler(this.TTLT5507_cmdExit_Click);
            // 
            // wordCtl
            // 
            this.wordCtl.BackColor = System.Drawing.SystemColors.Window;
            this.wordCtl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wordCtl.Location = new System.Drawing.Point(0, 25);
            this.wordCtl.Name = "wordCtl";
            this.wordCtl.Size = new System.Drawing.Size(792, 544);
            this.wordCtl.TabIndex = 30;
            // 
            // frmPreviewDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 569);
            this.Controls.Add(this.wordCtl);
            this.Controls.Add(this.TTLT5507_uicmdManToolBar);
            this.Name = "frmPreviewDocument";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Xem tài liệu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPreviewDocument_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPreviewDocument_FormClosed);
            this.TTLT5507_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5507_uicmdManToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region PRIVATE WINDOWS FORM VARIABLES

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ToolBar.
        /// </summary>
        private System.Windows.Forms.ToolStrip TTLT5507_uicmdManToolBar;
        /// <summary>
        /// Lưu tài liệu.
        /// </summary>
        private System.Windows.Forms.ToolStripButton TTLT5507_cmdSave;
        /// <summary>
        /// In tài liệu.
        /// </summary>
        private System.Windows.Forms.ToolStripButton TTLT5507_cmdPrint;
        /// <summary>
        /// Trợ giúp.
        /// </summary>
        private System.Windows.Forms.ToolStripButton TTLT5507_cmdHelp;
        /// <summary>
        /// Thoát.
        /// </summary>
        private System.Windows.Forms.ToolStripButton TTLT5507_cmdExit;
        /// <summary>
        /// Hiển thị văn bản.
        /// </summary>
        private WordControl wordCtl;

        #endregion

        #region PRIVATE VARIABLES

        /// <summary>
        /// Biến chứa đối tượng tài liệu.
        /// </summary>
        private Document.Business.Document oDocument;
        /// <summary>
        /// Biến chứa đối tượng mẫu bảng kê in.
        /// </summary>
        private DocumentWordTemplate oDocumentWordTemplate;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Khởi tạo mẫu biểu.
        /// </summary>
        /// <param name="oDocument">Đối tượng tài liệu</param>
        public frmPreviewDocument(Document.Business.Document oDocument)
        {
            InitializeComponent();
            // The document is only stored here; the template is not built until the form's Load
            // event.
            this.oDocument = oDocument;
        }

        #endregion

        #region EVENT HANDLER

        #region Form.Load/FormClosed

        /// <summary>
        /// Runs once when the form first shows and is the only place the template object is
        /// created.
        /// </summary>
        private void frmPreviewDocument_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                //Đọc mẫu biểu in
                Location oLocation = new Location();
                string strTemplateFile = oLocation.Path("DocumentTemplate");
                // For example, with a folder path of C:\Tpl and DocumentType 3, the template is
                // C:\Tpl/Document-3.doc; the file name therefore has to match the document type
                // exactly.
                strTemplateFile += "/Document-" + oDocument.DocumentType + ".doc";
                oDocumentWordTemplate = new DocumentWordTemplate(oDocument, strTemplateFile);
                //Hiển thị thông tin vào mẫu biểu.
                oDocumentWordTemplate.Transform();
                //Hiển thị tài liệu.
                wordCtl.LoadDocument(oDocumentWordTemplate.WordFile.ToString());
            }
            catch (Exception ex)
            {
                // Load failed part-way, so close the embedded Word view and the template's Word
                // instance to leave no Word process behind. If construction of the template itself
                // threw, there is no template to close.
                wordCtl.CloseControl();
                if (oDocumentWordTemplate != null)
                    oDocumentWordTemplate.CloseWordObject();
                // The error is shown but the form stays open, so the toolbar remains usable after
                // a failed load.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region CONTROL EVENT HANDLER

        /// <summary>
        /// Ghi tài liệu.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void TTLT5507_cmdSave_Click(object sender, EventArgs e)
        {
            // Saving goes through the template object rather than the embedded control, so it
            // writes the file produced by Transform.
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Ghi tài liệu";
            saveDlg.Filter = "MS Word file|*.doc";
            saveDlg.FilterIndex = 0;

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                // A name lacking ".doc" anywhere gets it appended, so "report" is saved as
                // "report.doc", while "report.doc" is saved unchanged.
                if (saveDlg.FileName.IndexOf(".doc") < 0)
                    oDocumentWordTemplate.Save(saveDlg.FileName + ".doc");
                else
                    oDocumentWordTemplate.Save(saveDlg.FileName);
            }
        }

        /// <summary>
        /// In tài liệu.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void TTLT5507_cmdPrint_Click(object sender, EventArgs e)
        {
            // Only the printer name and copy count from the dialog are passed on; other dialog
            // settings such as page range are not used.
            PrintDialog printDlg = new PrintDialog();
            if (printDlg.ShowDialog() == DialogResult.OK)
            {
                // The print job goes through the embedded control, which printed the file loaded
                // in Load.
                wordCtl.Print(printDlg.PrinterSettings.PrinterName, printDlg.PrinterSettings.Copies);
            }
        }

        /// <summary>
        /// Trợ giúp.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void TTLT5507_cmdHelp_Click(object sender, EventArgs e)
        {
            // The help file path is read from the "HelpFile" location entry; the button is created
            // hidden, so this runs only if it is made visible.
            Location oLocation = new Location();
            string strHelpFile = oLocation.Path("HelpFile");


            Help.ShowHelp(this, strHelpFile);
        }

        /// <summary>
        /// Thoát.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void TTLT5507_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters: the view is closed first, then its Word application is quit, then the
        /// template's Word object is released, and only then is the form disposed.
        /// </summary>
        private void frmPreviewDocument_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                wordCtl.CloseControl();
                // Quit is isolated in its own try so that a failure there still lets the
                // template's Word object be closed.
                try
                {
                    Object missing = null;
                    // The three optional Quit arguments (save changes, original format, route
                    // document) are all given null.
                    wordCtl.Application.Quit(ref missing, ref missing, ref missing);
                }
                catch { }
                oDocumentWordTemplate.CloseWordObject();

                // The form disposes itself here, so it cannot be shown again after closing.
                this.Dispose();
            }
            catch { }
        }

        #endregion

        #endregion
    }
}
