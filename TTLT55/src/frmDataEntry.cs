/*
 * Builds a data-entry window at run time from the schema of a document type, and moves values
 * between its controls and a Document.Business.Document. ShowDocument reloads the document.
 * GenerateForm creates one GroupBox per visible table, with a control for each shown field, and
 * FillDataToControls puts the stored values in. Tables that allow several records get a navigator
 * row; its count combo and the group's Tag track the record on screen. Navigation, add and delete
 * go through EditFields, AddFields, RemoveFields and ShowRecord, while the TextChanged and
 * SelectedIndexChanged handlers write edits into the fields once blnFormLoading is false. Save and
 * Save As copy the controls back with SetDataToDocument, validate with HasInvalidControl and ask
 * for the title before saving; the other toolbar buttons preview, export to Word, open help or
 * open the document list.
 */
using System.Drawing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Document.Business;
using schema;
using WinFormsUI.MessageBox;
using TTLT55.Utils;
using System.IO;
using ExtendedRichText;
using System.Diagnostics;
using TTLT55.UserControls;
using MessageBoxButtons = WinFormsUI.MessageBox.MessageBoxButtons;
using MessageBoxIcon = WinFormsUI.MessageBox.MessageBoxIcon;

namespace TTLT55
{
    /// <summary>
    /// Form that hosts the generated entry controls. ReadResourceElement, which comes from the
    /// Language base, gives the captions, messages and labels used throughout. An empty result
    /// makes the callers fall back to the raw table or field name.
    /// </summary>
    public class frmDataEntry : Language.Language
    {
        /// <summary>
        /// Shadows System.Windows.Forms.MessageBox inside this class, so every MessageBox.Show call
        /// here goes to this shared WinFormsUI instance. The button and icon enums come from the
        /// using aliases at the top.
        /// </summary>
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();
        /// <summary>
        /// Stays true while ShowDocument builds and fills the controls, and is set to false only
        /// after FillDataToControls succeeds. The text handler, the button handler and the edit
        /// path of the combo handler test it, so values that code sets during loading are not
        /// written back into the document fields as user edits.
        /// </summary>
        private bool blnFormLoading = true;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Toolbar with seven buttons, in the order Save, Save As, Print, Word export, document
        /// list, help and exit. Each button's Click is wired in InitializeComponent to the matching
        /// TTLT5506_cmd handler.
        /// </summary>
        private System.Windows.Forms.ToolStrip TTLT5506_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdSave;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdPrint;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdExit;
        /// <summary>
        /// Container for the generated GroupBoxes. Each GroupBox is named after its schema table,
        /// and the button, text and list handlers find a group by indexing this panel's Controls
        /// with that name, so the name must stay equal to the table name.
        /// </summary>
        private System.Windows.Forms.Panel TTLT5506_MainPanel;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdDocMan;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdWord;
        private System.Windows.Forms.ToolStripButton TTLT5506_cmdSaveAs;
        /// <summary>
        /// Opens type "1.1" with a Document built by its parameterless constructor, and keeps the
        /// title and Save As state from InitializeComponent; unlike the other two constructors it
        /// does not look up the type record.
        /// </summary>
        public frmDataEntry()
        {
            InitializeComponent();
            DocumentType = "1.1";
            oDocument = new Document.Business.Document();
        }
        /// <summary>
        /// Opens a document of the given type without an ID. The window title becomes the type's
        /// code and name, and Save As is disabled on this path; the constructor that also takes an
        /// ID enables it.
        /// </summary>
        public frmDataEntry(string strDocumentType)
        {
            InitializeComponent();
            
            // Both the field and oDocument carry the type. GenerateForm, the combo loaders and
            // help read strDocumentType, while ShowDocument, FillDataToControls and the Word
            // export read oDocument.DocumentType.
            DocumentType = strDocumentType;
            oDocument = new Document.Business.Document(strDocumentType);
            // The type record supplies the title: a record with Code "1.4" gives "1.4 - " followed
            // by its Name.
            Document.Business.DocumentType oDocType = new Document.Business.DocumentType().GetDocumentType(strDocumentType);
            this.Text = oDocType.Code + " - " + oDocType.Name;
            TTLT5506_cmdSaveAs.Enabled = false;
        }
        /// <summary>
        /// Opens an existing document. strDocumentID is passed to the Document and is later used as
        /// a file path: File.Exists decides whether configured defaults apply, and its folder is
        /// where picture files are looked up.
        /// </summary>
        public frmDataEntry(string strDocumentType, string strDocumentID)
        {

            InitializeComponent();
            DocumentType = strDocumentType;
            oDocument = new Document.Business.Document(strDocumentType, strDocumentID);
            Document.Business.DocumentType oDocType = new Document.Business.DocumentType().GetDocumentType(strDocumentType);
            this.Text = oDocType.Code + " - " + oDocType.Name;
            TTLT5506_cmdSaveAs.Enabled=true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region "Windows Form Designer generated code"
        /// <summary>
        /// Lays out the toolbar and the main panel. The panel is docked Fill with AutoScroll, so a
        /// tall generated form scrolls inside it. It is added before the toolbar, which makes it
        /// Controls[0] of the form; the text handler and AddFields search this.Controls[0] for the
        /// CHUONG group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataEntry));
            this.TTLT5506_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5506_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_cmdSaveAs = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_cmdWord = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_cmdDocMan = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5506_MainPanel = new System.Windows.Forms.Panel();
            this.TTLT5506_uicmdManToolBar.SuspendLayout();
            this.SuspendLayout();
            this.TTLT5506_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5506_cmdSave,
            this.TTLT5506_cmdSaveAs,
            this.TTLT5506_cmdPrint,
            this.TTLT5506_cmdWord,
            this.TTLT5506_cmdDocMan,
            this.TTLT5506_cmdHelp,
            this.TTLT5506_cmdExit});
            this.TTLT5506_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5506_uicmdManToolBar.Name = "TTLT5506_uicmdManToolBar";
            this.TTLT5506_uicmdManToolBar.Size = new System.Drawing.Size(696, 25);
            this.TTLT5506_uicmdManToolBar.TabIndex = 28;
            this.TTLT5506_uicmdManToolBar.Text = "toolStrip1";
            this.TTLT5506_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5506_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdSave.Name = "TTLT5506_cmdSave";
            this.TTLT5506_cmdSave.Size = new System.Drawing.Size(45, 22);
            this.TTLT5506_cmdSave.Text = "Ghi";
            this.TTLT5506_cmdSave.Click += new System.EventHandler(this.TTLT5506_cmdSave_Click);
            this.TTLT5506_cmdSaveAs.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5506_cmdSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdSaveAs.Name = "TTLT5506_cmdSaveAs";
            this.TTLT5506_cmdSaveAs.Size = new System.Drawing.Size(118, 22);
            this.TTLT5506_cmdSaveAs.Text = "Ghi văn bản khác";
            this.TTLT5506_cmdSaveAs.Click += new System.EventHandler(this.TTLT5506_cmdSaveAs_Click);
            this.TTLT5506_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5506_cmdPrint.Image")));
            this.TTLT5506_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdPrint.Name = "TTLT5506_cmdPrint";
            this.TTLT5506_cmdPrint.Size = new System.Drawing.Size(37, 22);
            this.TTLT5506_cmdPrint.Text = "In";
            this.TTLT5506_cmdPrint.Click += new System.EventHandler(this.TTLT5506_cmdPrint_Click);
            this.TTLT5506_cmdWord.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5506_cmdWord.Image")));
            this.TTLT5506_cmdWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdWord.Name = "TTLT5506_cmdWord";
            this.TTLT5506_cmdWord.Size = new System.Drawing.Size(136, 22);
            this.TTLT5506_cmdWord.Text = "Xuất ra tệp MS Word";
            this.TTLT5506_cmdWord.ToolTipText = "Xem bằng MS Word";
            this.TTLT5506_cmdWord.Click += new System.EventHandler(this.TTLT5506_cmdWord_Click);
            this.TTLT5506_cmdDocMan.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5506_cmdDocMan.Image")));
            this.TTLT5506_cmdDocMan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdDocMan.Name = "TTLT5506_cmdDocMan";
            this.TTLT5506_cmdDocMan.Size = new System.Drawing.Size(120, 22);
            this.TTLT5506_cmdDocMan.Text = "Danh sách tài liệu";
            this.TTLT5506_cmdDocMan.ToolTipText = "Xem danh sách tài liệu";
            this.TTLT5506_cmdDocMan.Click += new System.EventHandler(this.TTLT5506_cmdDocMan_Click);
            this.TTLT5506_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5506_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdHelp.Name = "TTLT5506_cmdHelp";
            this.TTLT5506_cmdHelp.Size = new System.Drawing.Size(72, 22);
            this.TTLT5506_cmdHelp.Text = "Trợ giúp";
            this.TTLT5506_cmdHelp.Click += new System.EventHandler(this.TTLT5506_cmdHelp_Click);
            this.TTLT5506_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5506_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5506_cmdExit.Name = "TTLT5506_cmdExit";
            this.TTLT5506_cmdExit.Size = new System.Drawing.Size(58, 22);
            this.TTLT5506_cmdExit.Text = "Thoát";
            this.TTLT5506_cmdExit.Click += new System.EventHandler(this.TTLT5506_cmdExit_Click);
            this.TTLT5506_MainPanel.AutoScroll = true;
            this.TTLT5506_MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TTLT5506_MainPanel.Location = new System.Drawing.Point(0, 25);
            this.TTLT5506_MainPanel.Name = "TTLT5506_MainPanel";
            this.TTLT5506_MainPanel.Size = new System.Drawing.Size(696, 521);
            this.TTLT5506_MainPanel.TabIndex = 33;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 546);
            this.Controls.Add(this.TTLT5506_MainPanel);
            this.Controls.Add(this.TTLT5506_uicmdManToolBar);
            this.Name = "frmDataEntry";
            this.ShowIcon = false;
            this.Text = "Tạo tài liệu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataEntry_FormClosing);
            this.TTLT5506_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5506_uicmdManToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Định nghĩa biến nội bộ cho FORM
        //Biến DocumentType
        //Biến loại văn bản
        private string strDocumentType;
        /// <summary>
        /// Wrapper over strDocumentType. Several methods read the field directly, and since the
        /// setter only assigns the field, both give the same value.
        /// </summary>
        private string DocumentType
        {
            get { return strDocumentType; }
            set { strDocumentType = value; }
        }
        /// <summary>
        /// The document being edited. Every value this form reads or writes goes through
        /// oDocument.BiblioDatas.Fields, and each group shows one record of its table at a time,
        /// chosen by the group's Tag.
        /// </summary>
        private Document.Business.Document oDocument;
        /// <summary>
        /// Reset to false for each generated group, and set to true once that group receives a date
        /// control.
        /// </summary>
        private bool IsHasDateControl;
        #endregion


        #region FORM methods
        /// <summary>
        /// Hiển thị văn bản
        /// </summary>
        public void ShowDocument()
        {
            
            // The progress window is closed and disposed in finally, whether loading succeeds or
            // fails.
            frmProgressBar oProgress = new frmProgressBar();
            try
            {
                // Caption and status text come from the frmProgressBar and
                // frmProgressBar_lblStatus resources.
                oProgress.Show(ReadResourceElement("frmProgressBar"), ReadResourceElement("frmProgressBar_lblStatus"));
                oProgress.ProgressBarValue = 0;
                // Builds a new Document from the current one's type and ID, so each call reads the
                // document afresh, and any field values held in the previous object are dropped
                // with it.
                oDocument = new Document.Business.Document(oDocument.DocumentType, oDocument.DocumentID);
                oProgress.ProgressBarValue = 0;
                // GenerateForm must run before FillDataToControls, which walks the controls created
                // here and matches them to fields by name.
                GenerateForm();
                oProgress.ProgressBarValue = 50;
                //load du lieu vao form
                FillDataToControls();
                oProgress.ProgressBarValue = 100;
                // Cleared only on the success path, after the controls are filled. From here on
                // the edit handlers store user changes; if loading throws, the form is closed
                // instead.
                blnFormLoading = false;
                // The caller must put the main window in Tag before calling ShowDocument. A null
                // Tag gives a null MdiParent. Any object that is not a frmMain makes the cast
                // throw, which lands in the catch below and closes the form.
                frmMain frmParent = (frmMain)this.Tag;
                //gắn nó cho là form con của frmMain
                this.MdiParent = frmParent;
                // Shown as an MDI child and then maximised inside the main window.
                this.Show();
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception exc)
            {
                // The message is the TTLT5506_6 resource text followed directly by the exception
                // message, with the window title as caption.
                MessageBox.Show(ReadResourceElement("TTLT5506_6")+exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Close and Dispose end this form; the finally block still closes the progress
                // window.
                this.Close();
                this.Dispose();
            }
            finally
            {
                oProgress.Close();
                oProgress.Dispose();
            }
        }
        /// <summary>
        /// Sinh form từ schema
        /// </summary>
        private void GenerateForm()
        {
            
            // The template for DocumentType supplies the tables and fields. The layout below
            // depends on their order, types, lengths and visibility flags.
            schema.Template xTemplate = new schema.Template(DocumentType);
            schema.Fields xFields = xTemplate.FieldList;
            System.Windows.Forms.Label oLabel;
            // Layout positions in pixels. Labels sit at x 10 inside a group and input controls at
            // x 215. xLocationY is the running top in the panel, and xLabelYTemp is the running
            // top inside the current group.
            int xLocationX = 10;
            int xControlLocation = 215;
            int tabposition = 0;
            int xLocationY = 20;
            int i;

            // Tables are visited in template order, and each visible one becomes a group placed
            // below the previous one.
            int xTableCount = xFields.TableCount;
            // Vertical step between rows: 30 pixels for each field, 35 for the navigator row and
            // 32 after each group.
            int xLineDistance = 30;
            for (i = 0; i <= xTableCount - 1; i++)
            {
                string xGroupName = xFields.TableName(i);
                //Chỉ sinh những nhóm không phải là tham số ẩn của hệ thống
                if (!xFields.IsInVisibleTable(xGroupName))
                {
                    IsHasDateControl = false;
                    // Each group restarts its inner position at 20, below the caption.
                    int xLabelYTemp = 20;
                    // Kept so the group's height can be computed from how far xLocationY moved
                    // while its rows were added.
                    int xGroupTop = xLocationY;
                    #region Tạo groupbox
                    System.Windows.Forms.GroupBox oGroup;
                    oGroup = new System.Windows.Forms.GroupBox();
                    // The group Name is the table name. Later field lookups (GetField, GetFields,
                    // MaxOccurs) and the lookup of the group in the panel all use it.
                    oGroup.Name = xGroupName;
                    // The caption is the 1-based table position, a space and the resource caption.
                    // The third table shows "3 " followed by its caption, or by the table name
                    // when ReadResourceElement returns an empty string.
                    oGroup.Text = (i+1).ToString()+" "+ (ReadResourceElement(xGroupName) == string.Empty ? xGroupName : ReadResourceElement(xGroupName));
                    oGroup.Location = new  System.Drawing.Point(xLocationX, xLocationY);
                    oGroup.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    oGroup.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
                    oGroup.ForeColor = System.Drawing.SystemColors.Desktop;
                    // Tag holds the 1-based number of the record shown and starts at 1.
                    // ShowRecord, EditFields, AddFields and RemoveFields all read it with
                    // int.Parse, so it must stay an int or a numeric string.
                    oGroup.Tag = 1;
                    // The width follows the panel width at build time; the Right anchor then
                    // stretches the group when the panel is resized.
                    oGroup.Width = TTLT5506_MainPanel.Width - 20;
                    // The group's own KeyDown goes to the same shortcut handler as its child
                    // controls; that handler takes the group straight from the sender.
                    oGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(TTLT5506_btnGroup_KeyDown);
                    #endregion
                    #region Tạo nút di chuyển dữ liệu
                    // Only tables whose MaxOccurs is above 1 get navigation. Single-record tables
                    // are filled, saved and validated at record 1 only.
                    if ((xFields.MaxOccurs(xGroupName) > 1))
                    {
                        // Buttons run left to right from x 215 in steps of 34 (28 wide plus 6
                        // gap): + at 215, - at 249, |< at 283 and < at 317. The count combo sits
                        // at 351 (62 wide, step 66), then > at 417, >| at 451 and the optional
                        // browse button at 485.
                        int xButtonLocation = xControlLocation;
                        System.Windows.Forms.Button oButtonMovePrevious;
                        System.Windows.Forms.Button oButtonMoveFirst;
                        System.Windows.Forms.Button oButtonMoveNext;
                        System.Windows.Forms.Button oButtonMoveLast;
                        System.Windows.Forms.Button oButtonAddNew;
                        System.Windows.Forms.Button oButtonDelete;
                        System.Windows.Forms.ComboBox oComboBindNavigator;
                        //tạo nút
                        oButtonMovePrevious = new System.Windows.Forms.Button();
                        oButtonMoveFirst = new System.Windows.Forms.Button();
                        oButtonMoveNext = new System.Windows.Forms.Button();
                        oButtonMoveLast = new System.Windows.Forms.Button();
                        oButtonAddNew = new System.Windows.Forms.Button();
                        oButtonDelete = new System.Windows.Forms.Button();
                        oComboBindNavigator = new System.Windows.Forms.ComboBox();
                        //Tạo nút + để tạo record mới					
                        oButtonAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        oButtonAddNew.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oButtonAddNew.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        oButtonAddNew.ForeColor = System.Drawing.SystemColors.ControlText;
                        // Button names follow "<action>-<table>". TTLT5506_btnGroup_Click splits
                        // them at the first "-", taking the action from the left part and the
                        // group from the right part, so the action part must not contain "-" and
                        // the right part must equal the group Name.
                        oButtonAddNew.Name = ("btnNew-" + xGroupName);
                        oButtonAddNew.Size = new System.Drawing.Size(28, 24);
                        oButtonAddNew.Text = "+";
                        oButtonAddNew.UseVisualStyleBackColor = true;
                        oButtonAddNew.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                        oButtonAddNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oButtonAddNew.Enabled = true;
                        xButtonLocation = xButtonLocation + 34;
                        //Tạo nút Xóa record
                        oButtonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        oButtonDelete.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oButtonDelete.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        oButtonDelete.ForeColor = System.Drawing.SystemColors.ControlText;
                        oButtonDelete.Name = ("btnDel-" + xGroupName);
                        oButtonDelete.Size = new System.Drawing.Size(28, 24);
                        oButtonDelete.Text = "-";
                        oButtonDelete.UseVisualStyleBackColor = true;
                        oButtonDelete.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                        oButtonDelete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oButtonDelete.Enabled = true;
                        xButtonLocation = xButtonLocation + 34;
                        //Tạo nút MovFirst
                        oButtonMoveFirst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        oButtonMoveFirst.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oButtonMoveFirst.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        oButtonMoveFirst.ForeColor = System.Drawing.SystemColors.ControlText;
                        oButtonMoveFirst.Name = ("btnFirst-" + xGroupName);
                        oButtonMoveFirst.Size = new System.Drawing.Size(28, 24);
                        oButtonMoveFirst.Text = "|<";
                        oButtonMoveFirst.UseVisualStyleBackColor = true;
                        oButtonMoveFirst.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                        oButtonMoveFirst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oButtonMoveFirst.Enabled = true;
                        xButtonLocation = xButtonLocation + 34;
                        //Tạo nút MovePrevious
                        oButtonMovePrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        oButtonMovePrevious.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oButtonMovePrevious.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        oButtonMovePrevious.ForeColor = System.Drawing.SystemColors.ControlText;
                        oButtonMovePrevious.Name = ("btnPrev-" + xGroupName);
                        oButtonMovePrevious.Size = new System.Drawing.Size(28, 24);
                        oButtonMovePrevious.Text = "<";
                        oButtonMovePrevious.UseVisualStyleBackColor = true;
                        oButtonMovePrevious.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                        oButtonMovePrevious.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oButtonMovePrevious.Enabled = true;
                        xButtonLocation = xButtonLocation + 34;
                        //Tạo nút ComboBinding

                        oComboBindNavigator.FormattingEnabled = true;
                        oComboBindNavigator.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oComboBindNavigator.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        // Named "cboCount-<table>". Other methods find the navigator either by
                        // this exact name or by the first 8 characters, "cboCount".
                        oComboBindNavigator.Name = ("cboCount-" + xGroupName);
                        oComboBindNavigator.DropDownStyle = ComboBoxStyle.DropDownList;
                        oComboBindNavigator.Size = new System.Drawing.Size(62, 24);
                        // "0/0" marks a group with no record yet. Handlers that find it as the
                        // first item replace it with "1/1" when the user enters a first value;
                        // otherwise the items read "<n>/<total>".
                        oComboBindNavigator.Items.Add("0/0");
                        // The selection is set before the SelectedIndexChanged handler is attached
                        // below, so building the navigator raises no navigation.
                        oComboBindNavigator.SelectedIndex = 0;

                        oComboBindNavigator.SelectedIndexChanged += new System.EventHandler(this.TTLT5506_cboGroup_Click);
                        oComboBindNavigator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oComboBindNavigator.Enabled = true;
                        // The combo is 62 wide, so the next button moves by 66 instead of 34.
                        xButtonLocation = xButtonLocation + 66;

                        //Tạo nút MoveNext
                        oButtonMoveNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        oButtonMoveNext.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oButtonMoveNext.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        oButtonMoveNext.ForeColor = System.Drawing.SystemColors.ControlText;
                        oButtonMoveNext.Name = ("btnNext-" + xGroupName);
                        oButtonMoveNext.Size = new System.Drawing.Size(28, 24);
                        oButtonMoveNext.Text = ">";
                        oButtonMoveNext.UseVisualStyleBackColor = true;
                        oButtonMoveNext.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                        oButtonMoveNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oButtonMoveNext.Enabled = true;

                        xButtonLocation = xButtonLocation + 34;

                        //Tạo nút MoveLast
                        oButtonMoveLast.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        oButtonMoveLast.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                        oButtonMoveLast.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                        oButtonMoveLast.ForeColor = System.Drawing.SystemColors.ControlText;
                        oButtonMoveLast.Name = "btnLast-" + xGroupName;
                        oButtonMoveLast.Size = new System.Drawing.Size(28, 24);
                        oButtonMoveLast.Text = ">|";
                        oButtonMoveLast.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                        oButtonMoveLast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                        oButtonMoveLast.UseVisualStyleBackColor = true;
                        oButtonMoveLast.Enabled = true;

                        xButtonLocation = xButtonLocation + 34;
                        //tạo nút chọn nơi đến với điều kiện nó là văn bản đi
                        if (xGroupName.Equals("NOI_DEN") == true && (strDocumentType.IndexOf("1.")>=0))
                        {
                            // Built only for the NOI_DEN table when the type string contains "1."
                            // anywhere in it, as "1.1" and "1.4" do. Its click opens the
                            // frmDanhMucNoiDen dialog through the btnBrowser case.
                            System.Windows.Forms.Button oButtonBrowse = new System.Windows.Forms.Button();
                            oButtonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            oButtonBrowse.Location = new System.Drawing.Point(xButtonLocation, xLabelYTemp);
                            oButtonBrowse.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                            oButtonBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
                            oButtonBrowse.Name = "btnBrowser-" + xGroupName;
                            oButtonBrowse.Size = new System.Drawing.Size(28, 24);
                            oButtonBrowse.Text = "...";

                            oButtonBrowse.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                            oButtonBrowse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                            oButtonBrowse.UseVisualStyleBackColor = true;
                            oButtonBrowse.Enabled = true;
                            oGroup.Controls.Add(oButtonBrowse);
                        }
                        // The order of adding sets the order that later foreach loops over the
                        // group's Controls follow. The navigator controls come before the field
                        // controls.
                        oGroup.Controls.Add(oButtonAddNew);
                        oGroup.Controls.Add(oButtonDelete);
                        oGroup.Controls.Add(oButtonMoveFirst);
                        oGroup.Controls.Add(oButtonMovePrevious);
                        oGroup.Controls.Add(oComboBindNavigator);
                        oGroup.Controls.Add(oButtonMoveNext);
                        oGroup.Controls.Add(oButtonMoveLast);
                        // The navigator row takes 35 pixels, and both the inner and the panel
                        // positions move so the fields start below it.
                        xLabelYTemp += xLineDistance+5;
                        xLocationY += xLineDistance+5;
                    }
                    #endregion
                    #region sinh tạo các thành phần
                    int k;
                    // GetFields(xGroupName) is called on each pass of the loop, and k indexes the
                    // ArrayList it returns.
                    for (k = 0; k <= xFields.GetFields(xGroupName).Count - 1; k++)
                    {
                        schema.Field xField = new schema.Field();
                        // The new Field created just above is replaced at once by the one from the
                        // list.
                        xField = (schema.Field)xFields.GetFields(xGroupName)[k];

                        // Attribute fields and fields marked InVisible get no control, so the tab
                        // position and the rows advance only for fields that are shown.
                        if (!xField.IsAttribute && !xField.InVisible)
                        {
                            System.Windows.Forms.CheckBox cb;
                            // BOOLEAN gives a CheckBox and DATE a label with a TVDate. IMAGE gives
                            // a PictureBox with an open-file button. Any other type gives a label
                            // plus a mapped ComboBox, a rich editor when MaxLenght is above 2048,
                            // or a TextBox.
                            if (xField.Type == schema.FieldType.BOOLEAN)
                            {
                                //Nếu nó thuộc kiểu luận lý thì sinh ra một checkbox
                                cb = new System.Windows.Forms.CheckBox();
                                cb.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                                cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                cb.Location = new System.Drawing.Point(xControlLocation, xLabelYTemp);
                                cb.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                cb.ForeColor = System.Drawing.SystemColors.ControlText;
                                // Every input control is named after its field. This Name is the
                                // key that filling, saving, validating and navigating use to fetch
                                // the field from the document.
                                cb.Name = xField.Name;
                                cb.Text = (ReadResourceElement(xField.Name) != "") ? ReadResourceElement(xField.Name) : xField.Name;
                                // The checkbox carries its caption in its own Text, so no separate
                                // label is created; the Right anchor lets it stretch with the
                                // group.
                                cb.Size = new System.Drawing.Size(oGroup.Width - 328, 20);
                                
                                // The Tag starts as the field's Index; ShowRecord later overwrites
                                // it with the number of the record shown.
                                cb.Tag = xField.Index;
                                cb.TabIndex = tabposition;
                                cb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                                cb.Enabled = true;
                                oGroup.Controls.Add(cb);

                            }
                            else if (xField.Type == FieldType.DATE)
                            {
                                oLabel = new Label();
                                oLabel.AutoSize = true;
                                oLabel.Location = new  System.Drawing.Point(xLocationX, xLabelYTemp);
                                oLabel.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                oLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                                oLabel.Text = (ReadResourceElement(xField.Name) != "") ? ReadResourceElement(xField.Name) : xField.Name;
                                oLabel.Name = xField.Name;
                                oLabel.Size = new  System.Drawing.Size(108, 20);
                                oGroup.Controls.Add(oLabel);
                                TVDate tvDate = new  TVDate();
                                tvDate.Location = new System.Drawing.Point(xControlLocation, xLabelYTemp);
                                tvDate.Name = xField.Name;
                                // Date controls start empty; FillDataToControls or ShowRecord sets
                                // their value afterwards.
                                tvDate.Value = null;
                                tvDate.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                               
                                tvDate.TabIndex = tabposition;
                                tvDate.Tag = xField.Index;
                                tvDate.Enabled = true;
                                oGroup.Controls.Add(tvDate);
                                if (!IsHasDateControl)
                                {
                                    
                                    IsHasDateControl = true;
                                }
                            }
                            else if (xField.Type == FieldType.IMAGE)
                            {//nếu kiểu là hình ảnh thì sinh ra một pictureBox và một nút mở file
                                //sinh ra picturebox
                                PictureBox pic = new PictureBox();
                                pic.BorderStyle = BorderStyle.FixedSingle;
                                pic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                                pic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                                pic.BorderStyle = BorderStyle.FixedSingle;
                                pic.Location = new  System.Drawing.Point(xControlLocation, xLabelYTemp);
                                pic.Name = xField.Name;
                                // The picture box is 370 pixels high and uses Zoom, so an image
                                // keeps its aspect ratio inside it.
                                pic.Size = new  System.Drawing.Size(oGroup.Width - 220, 370);
                                pic.SizeMode = PictureBoxSizeMode.Zoom;
                                pic.TabIndex = tabposition;
                                pic.Tag = xField.Index;
                                oGroup.Controls.Add(pic);
                                //sinh ra nut mở file lựa chọn hình ảnh
                                xLabelYTemp = xLabelYTemp+378;
                                // The open-file button sits 378 pixels below the picture's top,
                                // and xLocationY moves by the same 378 so the following rows clear
                                // both.
                                System.Windows.Forms.Button oButtonOpenFile;
                                //tạo nút
                                oButtonOpenFile = new System.Windows.Forms.Button();
                                oButtonOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                oButtonOpenFile.Location = new System.Drawing.Point(xControlLocation, xLabelYTemp);
                                oButtonOpenFile.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                oButtonOpenFile.ForeColor = System.Drawing.SystemColors.ControlText;
                                // Named after the table, not the field, so the shared click
                                // handler can find the group; the handler then uses the first
                                // PictureBox in that group.
                                oButtonOpenFile.Name = "btnOpenFile-" + xGroupName;
                                oButtonOpenFile.Size = new System.Drawing.Size(50, 21);
                                oButtonOpenFile.Text = ReadResourceElement("TTLT5506_cmdOpenFile");
                                
                                oButtonOpenFile.UseVisualStyleBackColor = true;

                                // Only Click is wired; this button gets no KeyDown handler, so the
                                // keyboard shortcuts do not fire from it.
                                oButtonOpenFile.Click += new System.EventHandler(this.TTLT5506_btnGroup_Click);
                                oGroup.Controls.Add(oButtonOpenFile);

                                xLocationY = xLocationY + 378;
                              
                              
                            }
                            else
                            {
                                // The caption falls back to the field name when the resource text
                                // is empty. This label is shared by all the remaining types.
                                oLabel = new Label();
                                oLabel.AutoSize = true;
                                oLabel.Location = new  System.Drawing.Point(xLocationX, xLabelYTemp);
                                oLabel.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                oLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                                oLabel.Text = (ReadResourceElement(xField.Name) != "") ? ReadResourceElement(xField.Name) : xField.Name;
                                oLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                                oLabel.Name = xField.Name;
                                oGroup.Controls.Add(oLabel);
                                //Nếu không phải là luận lý hoặc giá trị theo ngày tháng thì phân biệt xem có phải là kiểu map không
                                //Nếu là kiểu map thì sinh ra 1 combobox đồng thời sinh ra 1 textbox
                                FieldMapping oMap = new FieldMapping().GetFieldMapping(xField.Name, xField.TableName);
                                // A field counts as mapped when its FieldMapping has a non-empty
                                // FieldDes. Mapped fields get a drop-down of codes or names plus a
                                // read-only box for the matching description.
                                if ((oMap.FieldDes.Equals("") == false))
                                {
                                    #region Kiểu map
                                    System.Windows.Forms.ComboBox oCombo = new System.Windows.Forms.ComboBox();
                                    oCombo.Location = new  System.Drawing.Point(xControlLocation, (xLabelYTemp - 1));
                                    oCombo.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                    // Setting Parent already places the combo in the group. The
                                    // SelectedIndexChanged handler, which casts the combo's Parent
                                    // to GroupBox, can therefore run while the combo is filled
                                    // below.
                                    oCombo.Parent = oGroup;
                                    oCombo.Name = xField.Name;
                                    oCombo.MaxLength = xField.MaxLenght;
                                    oCombo.Tag = xField.Index;
                                    // Full-width combos are used for every field of
                                    // PHAN_DAU_NGHI_QUYET, for any PHAM_VI_LUU_HANH field, and for
                                    // TEN_VAN_BAN of PHAN_DAU_VAN_BAN in type "1.4". All others
                                    // are 128 wide and anchored left only, which leaves room for
                                    // the description box at x 343.
                                    if ((oGroup.Name.Equals("PHAN_DAU_NGHI_QUYET") == true) || (xField.Name.Equals("PHAM_VI_LUU_HANH") == true))
                                    {
                                        oCombo.Size = new  System.Drawing.Size(oGroup.Width - 220, 20);
                                        oCombo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                                    }
                                    else if ((oGroup.Name.Equals("PHAN_DAU_VAN_BAN") && xField.Name.Equals("TEN_VAN_BAN"))&& strDocumentType.Equals("1.4"))
                                    {
                                        oCombo.Size = new  System.Drawing.Size(oGroup.Width - 220, 20);
                                        oCombo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                                    }
                                    else
                                    {
                                        oCombo.Size = new  System.Drawing.Size(128, 20);
                                        oCombo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
                                    }
                                    // Both selection changes and mouse presses run
                                    // TTLT5506_cboGroup_Click; the EventHandler method can serve
                                    // MouseDown because MouseEventArgs derives from EventArgs.
                                    oCombo.SelectedIndexChanged += new System.EventHandler(this.TTLT5506_cboGroup_Click);
                                    oCombo.MouseDown +=new MouseEventHandler(this.TTLT5506_cboGroup_Click);
                                    oCombo.TabIndex = tabposition;
                                    // With DropDownList, Text can only be one of the listed items
                                    // or empty.
                                    oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                                    //Nạp dữ liệu vào combo và textbox map tương ứng
                                    LoadMappingCombo(oMap, oCombo);
                                    // blnFormLoading is still true here and the txtViewMap box
                                    // does not exist yet, so the selection events raised while
                                    // filling write nothing to the document and set no
                                    // description. FillDataToControls later sets the selection and
                                    // calls LoadMappingTxt.
                                    if (oCombo.Items.Count > 0)
                                    {
                                        oCombo.SelectedIndex = 0;
                                    }
                                    oGroup.Controls.Add(oCombo);

                                    // The description box is read-only and disabled;
                                    // LoadMappingTxt writes its text.
                                    TextBox oText = new TextBox();
                                    oText.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
                                    oText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                    oText.Location = new  System.Drawing.Point((xControlLocation + 128), xLabelYTemp);
                                    oText.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                    // Named "txtViewMap" plus the field name, which is how
                                    // LoadMappingTxt finds it from the combo.
                                    oText.Name = "txtViewMap" + xField.Name;
                                    oText.MaxLength = xField.MaxLenght;
                                    oText.Text = string.Empty;
                                    oText.Tag = xField.Index;
                                    oText.Parent = oGroup;
                                    oText.ReadOnly = true;
                                    oText.Enabled = false;
                                    oText.BackColor = System.Drawing.SystemColors.Window;
                                    // Starts 128 pixels right of the control column, so it is 348
                                    // pixels narrower than the group.
                                    oText.Size = new  System.Drawing.Size(oGroup.Width - 348, 20);
                                    oGroup.Controls.Add(oText);
                                    #endregion
                                }
                                else if (xField.MaxLenght > 2048)
                                {
                                    #region Nếu là kiểu text và có kích thước lớn hơn 2048 thì sinh ra một RichText

                                    // Fields longer than 2048 characters get the rich editor, and
                                    // their value is kept as RTF.
                                    ExtendedRichText.AdvancedTextEditor rtb = new ExtendedRichText.AdvancedTextEditor();
                                    rtb.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                                    rtb.BorderStyle = BorderStyle.FixedSingle;
                                    rtb.Location = new  System.Drawing.Point(xControlLocation, xLabelYTemp);
                                    rtb.Font = new System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                    rtb.Name = xField.Name;
                                    rtb.MaxLength = xField.MaxLenght;
                                    // The field's value is loaded as RTF while the control is
                                    // built; FillDataToControls and ShowRecord set it again later.
                                    rtb.Rtf = xField.Value;
                                    rtb.ScrollBars = RichTextBoxScrollBars.Vertical;
                                    rtb.Tag = xField.Index;
                                    rtb.Parent = oGroup;

                                    if (xField.Lock == true)
                                    {
                                        rtb.Enabled = false;
                                    }
                                    else
                                    {
                                        rtb.Enabled = true;
                                    }

                                    CharacterMapping oCharacterMap = new CharacterMapping().GetCharacterMapping(xField.TableName, xField.Name);
                                    // Concatenating with "" turns a null ItemCode into an empty
                                    // string, so a field without a character mapping keeps the
                                    // editor's default font and size.
                                    if ((oCharacterMap.ItemCode + "") != "")
                                    {

                                        // The document configuration for that item gives the
                                        // character size applied to the editor.
                                        DocumentConfig oDocConfig = new DocumentConfig().GetDocumentConfig(oCharacterMap.ItemCode);

                                        rtb.ChangeFontSize(oDocConfig.CharacterSize);
                                        rtb.ChangeFont("Time New Roman");
                                    }


                                    // The text handler treats a sender of type ExtendedRichTextBox
                                    // as the editor's inner box: the editor is its Parent and the
                                    // group is the editor's Parent.
                                    rtb.RichTextChanged += new AdvancedTextEditor.TextEditor_TextChangedHandler(this.TTLT5506_txt_TextChanged);
                                    rtb.Size = new System.Drawing.Size(oGroup.Width - 220, 20);
                                    rtb.TabIndex = tabposition;

                                    rtb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                                    rtb.ChangeSelectionAlignment(ExtendedRichTextBox.RichTextAlign.Justify);
                                    // Height is 30 plus 20 for every full 16384 characters of
                                    // MaxLenght. 32768 gives 70 pixels, while 4096 gives 30
                                    // because the integer division yields 0.
                                    rtb.Size = new System.Drawing.Size(oGroup.Width - 220, xLineDistance + 20 * (xField.MaxLenght / 16384));

                                    // The extra advance is 30 + 20 × (MaxLenght / 16384 − 1), on
                                    // top of the 30 that every row adds. 32768 moves the next row
                                    // down 80 pixels; 4096 moves it only 40 (30 − 20 + 30).
                                    xLabelYTemp = xLabelYTemp + xLineDistance + 20 * (xField.MaxLenght / 16384 - 1);
                                    xLocationY = xLocationY + xLineDistance + 20 * (xField.MaxLenght / 16384 - 1);
                                    oGroup.Controls.Add(rtb);
                                    #endregion
                                }
                                else
                                {
                                    // Plain TextBox for short, unmapped fields. Its text comes
                                    // from the field here and is replaced later by the filling and
                                    // navigation code.
                                    TextBox txt = new TextBox();
                                    txt.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                                    txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                    txt.Location = new  System.Drawing.Point(xControlLocation, xLabelYTemp);
                                    txt.Font = new  System.Drawing.Font("Time New Roman", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
                                    txt.Name =  xField.Name;
                                    txt.MaxLength =  xField.MaxLenght;
                                    txt.Text =  xField.Value;
                                    txt.Tag =  xField.Index;
                                    txt.Parent = oGroup;
                                    //Nếu trường này lock thì không cho hiệu chỉnh
                                    if (xField.Lock == true)
                                    {
                                        txt.Enabled = false;
                                    }
                                    else
                                    {
                                        txt.Enabled = true;
                                    }
                                    //Màu nền của textbox
                                    txt.BackColor = System.Drawing.SystemColors.Window;
                                    // Each change runs TTLT5506_txt_TextChanged, which, once
                                    // loading is over, writes non-empty text into the field of the
                                    // record the group shows.
                                    txt.TextChanged += new System.EventHandler(this.TTLT5506_txt_TextChanged);
                                    //Sinh kích thước của textbox
                                    if (xField.MaxLenght > 1024)
                                    {
                                        // Fields above 1024 characters become multi-line boxes
                                        // with a vertical scroll bar.
                                        txt.Multiline = true;
                                        txt.ScrollBars = ScrollBars.Vertical;
                                        // Height grows by 20 for every full 1024 characters:
                                        // MaxLenght 2048 gives 70 pixels and 1500 gives 50.
                                        txt.Size = new  System.Drawing.Size(oGroup.Width - 220, xLineDistance + 20 * (xField.MaxLenght / 1024));
                                        // The rows below move by the same extra amount, 30 + 20 ×
                                        // (MaxLenght / 1024 − 1). For 2048 that adds 50, and with
                                        // the usual 30 the next row starts 80 lower.
                                        xLabelYTemp = xLabelYTemp + xLineDistance + 20 * (xField.MaxLenght / 1024 - 1);
                                        xLocationY = xLocationY + xLineDistance +  20 * (xField.MaxLenght / 1024 - 1);
                                    }
                                    else
                                    {
                                        txt.Size = new  System.Drawing.Size(oGroup.Width - 220, 20);
                                    }
                                    txt.TabIndex = tabposition;
                                    txt.KeyDown += new KeyEventHandler(this.TTLT5506_btnGroup_KeyDown);
                                    oGroup.Controls.Add(txt);
                                }
                            }
                            // Each shown field adds one 30-pixel row to both positions and one tab
                            // stop.
                            xLocationY += xLineDistance;
                            xLabelYTemp += xLineDistance;
                            tabposition++;
                        }
                    }
                    #endregion
                    #region Dịnh nghĩa kích thứoc cho GroupBox
                    // Group height is the distance xLocationY moved, plus 25. A group starting at
                    // 20 with two single-line fields ends at 80, giving 80 + 25 − 20 = 85.
                    oGroup.Size = new  System.Drawing.Size(TTLT5506_MainPanel.Width - 20, (xLocationY) + 25 - xGroupTop);
                    // The next group starts 32 pixels further down: at 112 after the example
                    // above.
                    xLocationY = xLocationY + xLineDistance + 2;
                    // Groups join the panel in table order, which is the order FillDataToControls,
                    // SetDataToDocument and HasInvalidControl walk them.
                    TTLT5506_MainPanel.Controls.Add(oGroup);
                    oGroup.ResumeLayout(false);
                    oGroup.PerformLayout();
                    #endregion
                }
            }
            // Layout runs for the panel and the form once all groups are in place.
            TTLT5506_MainPanel.ResumeLayout(false);
            TTLT5506_MainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Đổ dữ liệu vào các field
        /// </summary>
        public void FillDataToControls()
        {
            // Values come from the live oDocument. GenerateForm must have created the controls
            // first, since matching goes by group Name and control Name.
            schema.Fields xFields = oDocument.BiblioDatas.Fields;
            //Đưa các dữ liệu vào control
            foreach (System.Windows.Forms.Control cGroup in this.TTLT5506_MainPanel.Controls)
            {
                //Nếu là groupbox
                if (cGroup is System.Windows.Forms.GroupBox)
                {
                    schema.Field xField;
                    //Nếu là quan hệ 1-1 thì đổ dữ liệu vào control
                    if (xFields.MaxOccurs(cGroup.Name) <= 1)
                    {
                        //Duyệt hết các control thuộc nhóm đó và đưa dữ liệu vào các control
                        foreach (System.Windows.Forms.Control o1 in ((System.Windows.Forms.GroupBox)cGroup).Controls)
                        {
                            //Kiểu checkbox
                            if (o1 is System.Windows.Forms.CheckBox)
                            {
                                // Checkboxes read record 1. An empty value counts as "False"; any
                                // other text must be "True" or "False" (case does not matter), or
                                // bool.Parse throws.
                                xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                ((System.Windows.Forms.CheckBox)o1).Checked = bool.Parse((xField.Value.Equals(string.Empty) == true) ? "False" : xField.Value);
                            }
                            else //kiểu tvdate
                            if (o1 is TVDate)
                            {
                                // A date field goes in through Text; a missing field or an empty
                                // value clears the control with a null Value.
                                xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                if (xField != null && xField.Value.Equals(string.Empty)==false)
                                {
                                    ((TVDate)o1).Text  = xField.Value;
                                }
                                else
                                {
                                    ((TVDate)o1).Value = null;
                                }
                            }
                            else //kiểu textbox
                            if (o1 is System.Windows.Forms.TextBox)
                            {
                                // This branch also meets the read-only txtViewMap boxes. When
                                // GetField gives null, the box keeps the text it already has.
                                xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                if (xField != null)
                                {
                                    ((System.Windows.Forms.TextBox)o1).Text = xField.Value;
                                }
                            }
                            else//kiểu urlText
                                if (o1 is AdvancedTextEditor)
                                {
                                    // Rich editors take the stored value as RTF.
                                    xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                    if (xField != null)
                                    {
                                        ((AdvancedTextEditor)o1).Rtf = xField.Value;
                                    }
                                }
                                else //Combobox
                                    if (o1 is System.Windows.Forms.ComboBox)
                                    {
                                        // The navigator is skipped here. The length test comes
                                        // first, so Substring(0, 8) is never called on a name
                                        // shorter than 8 characters, where it would throw.
                                        if ((o1.Name.Length < 8) || (o1.Name.Substring(0, 8) != "cboCount"))
                                        {

                                            //Nếu là kiểu map thì lấy tên trường map
                                            FieldMapping oMap = new FieldMapping(o1.Name, cGroup.Name);
                                            // Only mapped combos are filled. The item equal to the
                                            // stored value is selected; IndexOf returns -1 when
                                            // the value is not listed, which clears the selection.
                                            if (oMap.FieldDes.Equals(string.Empty) == false)
                                            {
                                                xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                                if (xField.Value != null)
                                                {
                                                    ((System.Windows.Forms.ComboBox)o1).SelectedIndex = ((System.Windows.Forms.ComboBox)o1).Items.IndexOf(xField.Value);
                                                    // Fills the description box from the combo's newly
                                                    // selected text.
                                                    LoadMappingTxt(oMap, (System.Windows.Forms.ComboBox)o1);
                                                }
                                            }
                                        }
                                    }
                                    else //kiểu hình ảnh
                                        if (o1 is System.Windows.Forms.PictureBox)
                                        {
                                            // Picture fields hold a file name relative to the
                                            // document's folder: DocumentID "data\doc1.xml" with
                                            // value "p.png" gives "data\p.png". DocumentID must
                                            // contain a backslash, since Substring with a length
                                            // of -1 throws. GetImage gives null for a missing
                                            // file.
                                            xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                            ((System.Windows.Forms.PictureBox)o1).Image = GetImage(oDocument.DocumentID.Substring(0, oDocument.DocumentID.LastIndexOf('\\')) + "\\" + xField.Value);
                                        }
                        }
                        // Runs only when no file exists at DocumentID. The groups listed below
                        // then receive values from Configuration, which replace what was just
                        // loaded into their boxes.
                        if (System.IO.File.Exists(oDocument.DocumentID) == false)
                        {
                            Configuration oConfig = new Configuration();
                            // Only text boxes in these groups are touched; other groups keep their
                            // stored values.
                            if (cGroup.Name.Equals("PHAN_DAU_NGHI_QUYET") ||
                                cGroup.Name.Equals("PHAN_DAU_NGHI_DINH") ||
                                cGroup.Name.Equals("PHAN_DAU_NGHI_DINH") ||
                                cGroup.Name.Equals("PHAN_DAU_QUY_CHE") ||
                                cGroup.Name.Equals("PHAN_DAU_QUYET_DINH") ||
                                cGroup.Name.Equals("PHAN_DAU_VAN_BAN") ||
                                cGroup.Name.Equals("PHAN_CUOI_VAN_BAN") ||
                                cGroup.Name.Equals("NOI_DUNG_VAN_BAN"))
                            {
                                // Matching goes by control Name, so a box with one of the names
                                // below gets the configured value in whichever listed group holds
                                // it.
                                foreach (System.Windows.Forms.Control c in ((System.Windows.Forms.GroupBox)cGroup).Controls)
                                {
                                    //Nếu là kiểu textbox
                                    if (c is System.Windows.Forms.TextBox)
                                    {
                                        // These assignments change only the boxes. When called
                                        // from ShowDocument, blnFormLoading is still true, so
                                        // TTLT5506_txt_TextChanged does not copy them into the
                                        // document. They reach the fields when SetDataToDocument
                                        // or EditFields reads the boxes.
                                        switch (c.Name)
                                        {
                                            case "TEN_CO_QUAN_CAP_TREN":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.TenCoQuanCapTren;
                                                break;
                                            case "TEN_CO_QUAN":
                                            case "HOI_DONG_NHAN_DAN":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.TenCoQuanBanHanh;
                                                break;
                                            case "TEN_TAT_CO_QUAN":
                                            case "TT_CQ_BAN_HANH":
                                            case "TEN_TAT_CO_QUAN_MAU1":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.TenTatCoQuanBanHanh;
                                                break;
                                            case "TT_CQ_SOAN_THAO":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.TenTatCoQuanSoanThao;
                                                break;
                                            case "DIA_DANH":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.DiaDanh;
                                                break;
                                            // The three year fields receive
                                            // Configuration.CurrentYear as text.
                                            case "NAM_TAI_LIEU":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.CurrentYear.ToString();
                                                break;
                                            case "NAM_NGHI_PHEP":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.CurrentYear.ToString();
                                                break;
                                            case "THOI_GIAN_KET_THUC":
                                                ((System.Windows.Forms.TextBox)c).Text = oConfig.CurrentYear.ToString();
                                                break;
                                            case "NOI_DUNG":
                                                // Only for type "1.5", NOI_DUNG starts from the
                                                // field's DefaultValue. The placeholders [DIA_CHI],
                                                // [DT], [FAX], [EMAIL] and [WEBSITE] are replaced
                                                // with the configured address, phone, fax, e-mail
                                                // and website. Other types leave NOI_DUNG as loaded.
                                                if (oDocument.DocumentType.Equals("1.5"))
                                                {
                                                    xField = xFields.GetField(c.Name, cGroup.Name, 1);
                                                    string strContent = xField.DefaultValue;
                                                    strContent = strContent.Replace("[DIA_CHI]", oConfig.Address);
                                                    strContent = strContent.Replace("[DT]", oConfig.Phone);
                                                    strContent = strContent.Replace("[FAX]", oConfig.Fax);
                                                    strContent = strContent.Replace("[EMAIL]", oConfig.Email);
                                                    strContent = strContent.Replace("[WEBSITE]", oConfig.Website);

                                                    ((System.Windows.Forms.TextBox)c).Text = strContent;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        #region Nếu là kiểu quan hệ 1-n
                        // When no file exists at DocumentID, the navigators of the "document" and
                        // "fee" groups are left as GenerateForm built them. Every other
                        // multi-record group, and every group of an existing file, has its
                        // navigator rebuilt from the stored row count.
                        if ((System.IO.File.Exists(oDocument.DocumentID) == true) ||
                            (!cGroup.Name.Equals("document") && !cGroup.Name.Equals("fee")))
                        {
                            // MaxRowIndex gives the highest record number held for the table.
                            int xRecordRowCount = xFields.MaxRowIndex(cGroup.Name);
                            // Starts as a fresh, unnamed combo; unless the real navigator is
                            // found, its empty Name matches no named control below.
                            System.Windows.Forms.ComboBox comboCount = new System.Windows.Forms.ComboBox();
                            // Tìm ComboBox hiển thị số bản ghi
                            foreach (System.Windows.Forms.Control o in ((System.Windows.Forms.GroupBox)cGroup).Controls)
                            {
                                // The search uses a strict length test (> 8) and the "cboCount"
                                // prefix.
                                if ((o is System.Windows.Forms.ComboBox) && (o.Name.Length > 8) && (o.Name.Substring(0, 8) == "cboCount"))
                                {
                                    comboCount = ((System.Windows.Forms.ComboBox)o);
                                }
                            }
                            foreach (System.Windows.Forms.Control o in ((System.Windows.Forms.GroupBox)cGroup).Controls)
                            {
                                if (o is System.Windows.Forms.ComboBox)
                                //Nếu là điều khiển hiển thị num records/ tổng số records
                                {
                                    // After the rebuild, setting SelectedIndex to 0 raises
                                    // SelectedIndexChanged. TTLT5506_cboGroup_Click then sets the
                                    // group's Tag to 1 and calls ShowRecord, and that branch of
                                    // the handler runs even while loading.
                                    if ((comboCount.Name.Equals(o.Name) == true))
                                    {
                                        ((System.Windows.Forms.ComboBox)o).Items.Clear();
                                        // With one stored row the count shows "0/0", unless some
                                        // record-1 field holds a value that is neither empty nor
                                        // its default; then it shows "1/1". A record holding only
                                        // empty or default values is treated as empty.
                                        if (xRecordRowCount == 1)
                                        {

                                            ((System.Windows.Forms.ComboBox)o).Items.Add("0/0");
                                            // GetFields with a record number returns that record's
                                            // fields of the table.
                                            ArrayList xRecordFields = oDocument.BiblioDatas.Fields.GetFields(cGroup.Name, 1);
                                            for (int fIndex = 0; fIndex <= xRecordFields.Count - 1; fIndex++)
                                            {
                                                schema.Field xRecordField = (schema.Field)xRecordFields[fIndex];
                                                // The "0/0" test makes the swap happen once: later
                                                // fields cannot change the list again.
                                                if ((xRecordField.Value.Equals(string.Empty) == false) && (xRecordField.Value.Equals(xRecordField.DefaultValue) == false) && (((System.Windows.Forms.ComboBox)o).Items[0].ToString().Equals("0/0") == true))
                                                {
                                                    ((System.Windows.Forms.ComboBox)o).Items.Clear();
                                                    ((System.Windows.Forms.ComboBox)o).Items.Add("1/1");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            int j;
                                            // With several rows there is one entry per record: a
                                            // count of 3 gives "1/3", "2/3" and "3/3".
                                            for (j = 1; j <= xRecordRowCount; j++)
                                            {
                                                ((System.Windows.Forms.ComboBox)o).Items.Add(j.ToString() + "/" + xRecordRowCount.ToString());
                                            }
                                        }
                                        ((System.Windows.Forms.ComboBox)o).SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        // Other combos in a multi-record group start on their
                                        // first item. Mapped ones then move to record 1's stored
                                        // value and load its description.
                                        if (((System.Windows.Forms.ComboBox)o).Items.Count > 0)
                                        {
                                            ((System.Windows.Forms.ComboBox)o).SelectedIndex = 0;
                                            FieldMapping oMap = new FieldMapping(o.Name, cGroup.Name);
                                            if (oMap.FieldDes.Equals(string.Empty) == false)
                                            {
                                                xField = xFields.GetField(o.Name, cGroup.Name, 1);
                                                if (xField.Value != null)
                                                {
                                                    ((System.Windows.Forms.ComboBox)o).SelectedIndex = ((System.Windows.Forms.ComboBox)o).Items.IndexOf(xField.Value);
                                                    LoadMappingTxt(oMap, (System.Windows.Forms.ComboBox)o);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Each multi-record group ends by drawing the record its Tag points to.
                        ShowRecord((System.Windows.Forms.GroupBox)cGroup);
                        #endregion
                    }
                }
            }
        }
        /// <summary>
        /// đổ dữ liệu vào document object
        /// </summary>
        private void SetDataToDocument()
        {
            // Copies the other way from FillDataToControls. Single-record groups write each
            // control into record 1, and multi-record groups write the record shown through
            // EditFields. Print and both save buttons call it before using oDocument.
            schema.Fields xFields = oDocument.BiblioDatas.Fields;
            // Any exception ends the copy where it happened and is caught and dropped below, so
            // the caller carries on with the fields copied up to that point.
            try
            {
                foreach (System.Windows.Forms.Control cGroup in this.TTLT5506_MainPanel.Controls)
                {
                    //Nếu là groupbox
                    if (cGroup is System.Windows.Forms.GroupBox)
                    {
                        schema.Field xField;
                        //Nếu là kiểu quan hệ 1-1 thì lấy dữ liệu trên tất cả control thuộc nhóm đó lưu lên schema
                        if (xFields.MaxOccurs(cGroup.Name) <= 1)
                        {
                            //Dublicate hết dữ liệu từ các control lên node hiện hành của tài liệu đang xử lý
                            foreach (System.Windows.Forms.Control o1 in ((System.Windows.Forms.GroupBox)cGroup).Controls)
                            {
                                //checked
                                if (o1 is System.Windows.Forms.CheckBox)
                                {
                                    // The checkbox state is stored as "True" or "False", from
                                    // bool.ToString.
                                    xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                    xField.Value = ((System.Windows.Forms.CheckBox)o1).Checked.ToString();
                                }
                                else //tvdate
                                    if (o1 is TVDate)
                                    {
                                        xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                        if (xField != null)
                                        {
                                            // An empty date is stored as null, not as an empty
                                            // string.
                                            if (((TVDate)o1).Value != null)
                                            {
                                                xField.Value = ((TVDate)o1).Text;
                                            }
                                            else
                                            {
                                                xField.Value = null;
                                            }
                                        }
                                    }
                                    else //textbox
                                        if (o1 is System.Windows.Forms.TextBox)
                                        {
                                            // The txtViewMap boxes also pass through here; they
                                            // are written only when GetField finds a field with
                                            // their name.
                                            xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                            if (xField != null)
                                            {
                                                xField.Value = ((System.Windows.Forms.TextBox)o1).Text;
                                            }
                                        }
                                        else //Hiện tại chúng ta chỉ có một control ExtedRichText và nó phụ thuộc vào thuộc tính name và kích thước ban đầu của text
                                            if (o1 is AdvancedTextEditor)
                                            {
                                                // Rich fields are stored as RTF.
                                                xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                                if (xField != null)
                                                {
                                                    xField.Value = ((AdvancedTextEditor)o1).Rtf;
                                                }
                                            }
                                            else //Combobox
                                                if (o1 is System.Windows.Forms.ComboBox)
                                                {
                                                    xField = xFields.GetField(o1.Name, cGroup.Name, 1);
                                                    if (xField != null)
                                                    {
                                                        // A combo stores its Text, which is the code or name
                                                        // shown, not the description.
                                                        xField.Value = ((System.Windows.Forms.ComboBox)o1).Text;
                                                    }
                                                }
                            }
                        }
                        else
                        {


                            // Only the record on screen is written here; other records were
                            // written by EditFields when the user moved away from them with the
                            // navigator.
                            EditFields((System.Windows.Forms.GroupBox)cGroup);
                        }
                    }
                }
            }
            catch (Exception e) { string s = e.Message; };

        }
        #endregion
        #region sự kiện nút navigator

        /// <summary>
        /// Xử lý các sự kiện global chung cho các nút navigator
        /// </summary>
        private void TTLT5506_btnGroup_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until ShowDocument has finished loading.
            if (blnFormLoading == true)
                return;
            // Nếu là một button trên các control thì thầm chí kiếm GroupBox tương ứng mà nó thuộc trộn
            // dựa vào tham số truyền vào tương ứng với Name của GroupBox
            if (sender is Button)
            {
                Button thisButton = (Button)sender;
                // The group is found from the button's Name: "btnNext-CHUONG" gives "CHUONG",
                // which is then looked up in the panel by Name.
                GroupBox thisGroup = (GroupBox)(this.TTLT5506_MainPanel.Controls[thisButton.Name.Substring(thisButton.Name.IndexOf("-") + 1)]);

                schema.Fields xFields = this.oDocument.BiblioDatas.Fields;
                schema.Field xField = new schema.Field();

                //Lấy combobox binding chứa số lượng bản ghi tương ứng với nhóm đó

                ComboBox comboBinding;
                // An open-file button in a single-record group finds no navigator, so comboBinding
                // is null and count stays 1.
                comboBinding = (ComboBox)(thisGroup.Controls["cboCount-" + thisGroup.Name]);
                int count = 1;
                if (comboBinding != null)
                {
                    // Count is the number of navigator items, so "0/0" and "1/1" both give 1. It
                    // is the upper bound for Next and Last and the value MaxOccurs is compared
                    // against.
                    count = comboBinding.Items.Count;
                }
                // Nếu sự kiện chọn và nút mở file gắn cho từng control trên GroupBox vì chúng có name không tuân thủ một công thức chung

                switch (thisButton.Name.Substring(0, thisButton.Name.IndexOf("-")))
                {
                    case "btnBrowser":
                        // The dialog receives the document and reports back through EndWizard to
                        // LayDanhSachNoiDen, which rebuilds the NOI_DEN navigator.
                        frmDanhMucNoiDen frmNoiDen = new frmDanhMucNoiDen(oDocument);
                        frmNoiDen.EndWizard += new frmDanhMucNoiDen.FormEventHandler(this.LayDanhSachNoiDen);
                        frmNoiDen.ShowDialog();
                        frmNoiDen.Dispose();
                        break;
                    // Adding is allowed only while MaxOccurs is above the current count. With
                    // MaxOccurs 5 and a navigator at "3/3", count is 3 and + works; at "5/5" the
                    // click does nothing.
                    case "btnNew":
                        //Kiểm tra giá trị nhỏ nhất của nhóm đó xem có vượt qua số lượng record hay không
                        if (xFields.MaxOccurs(thisGroup.Name) > count)
                        {
                            // Only a starting value for the out parameter.
                            Control oCtrl = new Control();
                            // HasInvalidGroupControl returns true when something fails. False here
                            // means the shown entries passed and a record may be added; on failure
                            // oCtrl is the control that failed.
                            if (HasInvalidGroupControl(thisGroup,out oCtrl)==false)
                            {
                                // AddFields stores the shown values into the current record, adds
                                // field copies through Fields.Add and extends the navigator. Tag
                                // then moves to the highest row index, and ShowRecord draws that
                                // record.
                                AddFields(thisGroup);
                                thisGroup.Tag = xFields.MaxRowIndex(thisGroup.Name);
                                ShowRecord(thisGroup);
                            }
                            else
                            {
                                // ERROR_MSG_01 is used as a format string, with the resource
                                // caption of the failing control's Name (its field name) as
                                // argument.
                                MessageBox.Show(string.Format(this.ReadResourceElement("ERROR_MSG_01"), ReadResourceElement(oCtrl.Name)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                oCtrl.Focus();
                            }
                        }
                        break;
                    case "btnDel":
                        // When Tag does not parse, TryParse sets currentPosition to 0, and the
                        // code below then moves Tag to 1.
                        int currentPosition = 1;
                        int.TryParse(thisGroup.Tag.ToString(), out currentPosition);
                        // RemoveFields reads Tag itself, so it runs before Tag changes. It clears
                        // the record in place when the navigator has one item and removes the
                        // record's fields otherwise.
                        RemoveFields(thisGroup);
                        // After a delete, the previous position is shown: deleting record 3 shows
                        // record 2, and deleting record 1 shows record 1 again.
                        if (currentPosition > 1)
                        {
                            thisGroup.Tag = currentPosition - 1;
                        }
                        else
                        {
                            thisGroup.Tag = 1;
                        }
                        ShowRecord(thisGroup);
                        break;
                    case "btnFirst":
                        // Each move first writes the shown controls into the current record
                        // through EditFields, so edits are kept when another record replaces them
                        // on screen.
                        EditFields(thisGroup);
                        thisGroup.Tag = 1;
                        ShowRecord(thisGroup);
                        break;
                    case "btnPrev":
                        EditFields(thisGroup);
                        // Previous stops at record 1 and does not redraw when already there.
                        if (int.Parse(thisGroup.Tag.ToString()) > 1)
                        {
                            thisGroup.Tag = int.Parse(thisGroup.Tag.ToString()) - 1;
                            ShowRecord(thisGroup);
                        }
                        break;
                    case "btnNext":
                        EditFields(thisGroup);
                        // Next stops at count: with "1/3" to "3/3" and record 3 shown, Next stores
                        // the edits and stays on 3.
                        if (int.Parse(thisGroup.Tag.ToString()) < count)
                        {
                            thisGroup.Tag = int.Parse(thisGroup.Tag.ToString()) + 1;
                            ShowRecord(thisGroup);
                        }
                        break;
                    case "btnLast":
                        EditFields(thisGroup);
                        // Last jumps to count, which is 1 for a "0/0" group.
                        thisGroup.Tag = count;
                        ShowRecord(thisGroup);
                        break;
                    case "btnOpenFile":
                        OpenFileDialog oDlg = new OpenFileDialog();
                        // The filter offers five picture formats. The chosen path is stored as it
                        // is; this handler does not copy the file into the document folder.
                        oDlg.Filter = "Bitmap file (*.bmp)|*.bmp|" +
                            "Gift file (*.gif)|*.gif|" +
                            "JPEG file (*.jpg)|*.jpg|" +
                            "Png file (*.png)|*.png|" +
                            "Tiff file (*.tiff)|*.tiff";
                        if (oDlg.ShowDialog() == DialogResult.OK)
                        {
                            PictureBox oPic = new PictureBox();
                            // The first PictureBox in the group receives the image. If there is
                            // none, the fresh PictureBox created above remains, and its empty Name
                            // is used for the field lookup.
                            foreach (System.Windows.Forms.Control c in thisGroup.Controls)
                            {
                                if (c is PictureBox)
                                {
                                    oPic = ((PictureBox)c);
                                    break;
                                }
                            }
                            if (oPic != null)
                            {
                                // The field belongs to the record the group shows.
                                xField = xFields.GetField(oPic.Name, thisGroup.Name, int.Parse(thisGroup.Tag.ToString()));

                                if (xField is schema.Field)
                                {
                                    // For a picture stored in a child table, the value lives in
                                    // the field "<picture name>_Text" of a table named after the
                                    // picture field.
                                    if ((xField.IsChildTable == true))
                                    {
                                        xField = xFields.GetField(oPic.Name + "_Text", oPic.Name, int.Parse(thisGroup.Tag.ToString()));
                                    }
                                    if ((xField is schema.Field))
                                    {
                                        // The first edit keeps the value loaded from the document
                                        // in Tag; later picks do not overwrite it.
                                        if ((xField.State != schema.FieldState.Edited))
                                            xField.Tag = xField.Value;
                                        // Edited tells ShowRecord to read Value as a full path
                                        // instead of a name relative to the document folder.
                                        xField.State = schema.FieldState.Edited;
                                        xField.Value = oDlg.FileName.ToString();
                                        oPic.Image = GetImage(xField.Value.ToString());
                                        oPic.Tag = oDlg.FileName;
                                    }
                                }

                                // Choosing an image counts as the first entry of a "0/0" group, so
                                // its navigator becomes "1/1".
                                if ((blnFormLoading == false) && (comboBinding != null) && (comboBinding.Items[0].ToString().Equals("0/0")))
                                {
                                    comboBinding.Items.Clear();
                                    comboBinding.Items.Add("1/1");
                                    comboBinding.SelectedIndex = 0;
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Gán sự kiện chung cho việc gán giá trị từ các combobox và textbox nằm ở cùng một control
        /// </summary>
        private void TTLT5506_btnGroup_KeyDown(object sender, KeyEventArgs e)
        {

            // Fresh objects as starting values; the branches below replace them from the sender.
            System.Windows.Forms.ComboBox comboBinding = new System.Windows.Forms.ComboBox();
            GroupBox thisGroup = new GroupBox();

            // Each branch takes the GroupBox from the sender's parent, or the sender itself when it
            // is the group.
            if (sender is System.Windows.Forms.TextBox)
            {
                comboBinding = (System.Windows.Forms.ComboBox)(((System.Windows.Forms.TextBox)sender).Parent.Controls["cboCount-" + ((System.Windows.Forms.TextBox)sender).Parent.Name]);
                thisGroup = (GroupBox)((System.Windows.Forms.TextBox)sender).Parent;
            }
            if (sender is AdvancedTextEditor)
            {
                comboBinding = (System.Windows.Forms.ComboBox)(((AdvancedTextEditor)sender).Parent.Controls["cboCount-" + ((AdvancedTextEditor)sender).Parent.Name]);
                thisGroup = (GroupBox)((AdvancedTextEditor)sender).Parent;
            }
            else if (sender is System.Windows.Forms.ComboBox)
            {
                comboBinding = (System.Windows.Forms.ComboBox)((System.Windows.Forms.ComboBox)sender).Parent.Controls["cboCount-" + ((System.Windows.Forms.ComboBox)sender).Parent.Name];
                thisGroup = (GroupBox)((System.Windows.Forms.ComboBox)sender).Parent;
            }
            else if (sender is System.Windows.Forms.CheckBox)
            {
                comboBinding = (System.Windows.Forms.ComboBox)((System.Windows.Forms.CheckBox)sender).Parent.Controls["cboCount-" + ((System.Windows.Forms.CheckBox)sender).Parent.Name];
                thisGroup = (GroupBox)((System.Windows.Forms.CheckBox)sender).Parent;
            }
            else if (sender is TVDate)
            {
                comboBinding = (System.Windows.Forms.ComboBox)((TVDate)sender).Parent.Controls["cboCount-" + ((TVDate)sender).Parent.Name];
                thisGroup = (GroupBox)((TVDate)sender).Parent;
            }
            else if (sender is System.Windows.Forms.Button)
            {
                thisGroup = (GroupBox)((System.Windows.Forms.Button)sender).Parent;
            }
            else if (sender is GroupBox)
            {
                thisGroup = (GroupBox)sender;
            }


            schema.Fields xFields = oDocument.BiblioDatas.Fields;
            schema.Field xField = new schema.Field();


            //Lấy combobox binding chứa số lượng bản ghi tương ứng với nhóm đó
            comboBinding = (System.Windows.Forms.ComboBox)thisGroup.Controls["cboCount-" + thisGroup.Name];
            // As in the button handler, count is the number of navigator items, and it stays 1 for
            // a group without a navigator.
            int count = 1;
            if (comboBinding != null)
            {
                count = comboBinding.Items.Count;
            }

            // KeyData.ToString lists the key first and then the modifiers: Ctrl with the "+" key
            // of the main keyboard gives "Oemplus, Control". Any other modifier combination does
            // not match a case.
            switch (e.KeyData.ToString())
            {
                // Adds a record through AddFields and shows the new last record, as the + button
                // does after its checks.
                case "Oemplus, Control":
                    AddFields(thisGroup);
                    thisGroup.Tag = xFields.MaxRowIndex(thisGroup.Name);
                    ShowRecord(thisGroup);
                    break;
                // Deletes the shown record and goes back to record 1.
                case "OemMinus, Control":
                    RemoveFields(thisGroup);
                    thisGroup.Tag = 1;
                    ShowRecord(thisGroup);
                    break;
                // Ctrl with "," or "." moves back or forward after storing the shown values, like
                // the < and > buttons.
                case "Oemcomma, Control":
                    EditFields(thisGroup);
                    if (int.Parse(thisGroup.Tag.ToString()) > 1)
                    {
                        thisGroup.Tag = (int.Parse(thisGroup.Tag.ToString()) - 1);
                        ShowRecord(thisGroup);
                    }
                    break;
                case "OemPeriod, Control":
                    EditFields(thisGroup);
                    if (int.Parse(thisGroup.Tag.ToString()) < count)
                    {
                        thisGroup.Tag = (int.Parse(thisGroup.Tag.ToString()) + 1);
                        ShowRecord(thisGroup);
                    }
                    break;
            }
        }
        /// <summary>
        /// Xử lý global các combobox xử lý mối quan hệ 1-n
        /// </summary>
        private void TTLT5506_cboGroup_Click(object sender, EventArgs e)
        {
            // Orange is the mark HasInvalidGroupControl leaves on a failed control, and any change
            // clears it. This cast runs before the type check below, so the sender must be a
            // ComboBox.
            if (((System.Windows.Forms.ComboBox)sender).BackColor == Color.Orange)
            {
                ((System.Windows.Forms.ComboBox)sender).BackColor = System.Drawing.SystemColors.Window;
            }
            if (sender is System.Windows.Forms.ComboBox)
            {
                // The group is the combo's direct parent; this holds for both navigator and field
                // combos.
                GroupBox thisGroup = (GroupBox)((System.Windows.Forms.ComboBox)sender).Parent;
                // Null for a combo in a single-record group, which has no navigator.
                System.Windows.Forms.ComboBox comboBinding = (System.Windows.Forms.ComboBox)thisGroup.Controls["cboCount-" + thisGroup.Name];
                System.Windows.Forms.ComboBox thisCombo = (System.Windows.Forms.ComboBox)sender;
                //Tạo mới đối tượng FieldMapping
                FieldMapping oMap = new FieldMapping(thisCombo.Name, thisGroup.Name);
                ///nếu là combobox ánh xạ qua bảng khác
                if (oMap.FieldDes.Equals(string.Empty) == false)
                {
                    // A mapped combo refreshes its description box on every selection change or
                    // mouse press.
                    LoadMappingTxt(oMap, thisCombo);
                }
                ///Nếu là chức vụ người ký và hình thức ký thì gắn sự kiện để xử lý nó

                if (thisGroup.Name.Equals("NGUOI_KY") && thisCombo.Name.Equals("HINH_THUC_KY"))
                {
                    // Starts as a detached box; if the group has no CHUC_VU_NGUOI_KY box, the
                    // changes below go to this detached box and change nothing on screen.
                    System.Windows.Forms.TextBox oChucVuTextBox = new System.Windows.Forms.TextBox();
                    foreach (System.Windows.Forms.Control c in thisGroup.Controls)
                    {
                        if (c is System.Windows.Forms.TextBox)
                        {
                            if (c.Name.Equals("CHUC_VU_NGUOI_KY"))
                            {
                                oChucVuTextBox = (System.Windows.Forms.TextBox)c;
                            }
                        }
                    }
                    // The CHUC_VU_NGUOI_KY box stays disabled and empty while HINH_THUC_KY has no
                    // text.
                    if (thisCombo.Text.Equals(string.Empty))
                    {
                        oChucVuTextBox.Enabled = false;
                        oChucVuTextBox.Text = string.Empty;
                    }
                    else
                    {
                        oChucVuTextBox.Enabled = true;
                    }
                }
                // Combos in single-record groups are not written here; SetDataToDocument stores
                // their Text when saving.
                if (comboBinding != null)
                {
                    // A change on the navigator itself moves to the chosen record: "2/3" is index
                    // 1, so Tag becomes 2 and ShowRecord draws record 2. This branch does not
                    // check blnFormLoading.
                    if (thisCombo.Name.Equals(comboBinding.Name))
                    {
                        thisGroup.Tag = thisCombo.SelectedIndex + 1;
                        ShowRecord(thisGroup);
                    }
                    else
                    {
                        string oldValue;
                        schema.Field xField;
                        // A field combo in a multi-record group writes its value only after
                        // loading, and only when it has text.
                        if ((this.blnFormLoading == false) && (thisCombo != null) && (thisCombo.Text.Equals(string.Empty) == false))
                        {
                            // The navigator change below runs ShowRecord, which would reload this
                            // combo from the stored record and lose the new choice, so the text is
                            // kept here and put back afterwards.
                            oldValue = thisCombo.Text;
                            // The first value chosen in an empty group turns its "0/0" into "1/1".
                            if (comboBinding.Items[0].ToString().Equals("0/0"))
                            {
                                comboBinding.Items.Clear();
                                comboBinding.Items.Add("1/1");
                                comboBinding.SelectedIndex = 0;
                            }
                            thisCombo.Text = oldValue;

                            xField = new schema.Field();
                            // Written into the record the group's Tag points to, and marked
                            // Edited.
                            xField = this.oDocument.BiblioDatas.Fields.GetField(thisCombo.Name, thisGroup.Name, int.Parse(thisGroup.Tag.ToString()));
                            if (xField != null)
                            {
                                xField.Value = thisCombo.Text;
                                xField.State = schema.FieldState.Edited;
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        ///  Xử lý global khi có sự kiện thay đổi text xử lý propagation phần dữ liệu
        /// </summary>
        private void TTLT5506_txt_TextChanged(object sender, EventArgs e)
        {
            // Any sender whose exact type is not ExtendedRichTextBox is handled as a TextBox, so
            // only these two kinds may be wired to this handler.
            if (sender.GetType() != typeof(ExtendedRichTextBox))
            {
                GroupBox thisGroup = (GroupBox)(((System.Windows.Forms.TextBox)sender).Parent);
                // Typing clears the orange mark that validation leaves on a failing box.
                if (((System.Windows.Forms.TextBox)sender).BackColor == Color.Orange)
                {
                    ((System.Windows.Forms.TextBox)sender).BackColor = System.Drawing.SystemColors.Window;
                }
                //Chức vụ người ký chỉ được nhập khi đã chọn hình thức ký
                if (thisGroup.Name.Equals("NGUOI_KY") && ((System.Windows.Forms.TextBox)sender).Name.Equals("CHUC_VU_NGUOI_KY"))
                {
                    // Starts as a fresh combo with an empty Name. If the group has no HINH_THUC_KY
                    // combo, the Name stays empty and the handler returns before anything is
                    // stored.
                    System.Windows.Forms.ComboBox oHinhThucKyCombo = new System.Windows.Forms.ComboBox();
                    foreach (System.Windows.Forms.Control c in thisGroup.Controls)
                    {
                        if ((c is System.Windows.Forms.ComboBox) && c.Name.Equals("HINH_THUC_KY"))
                        {
                            oHinhThucKyCombo = (System.Windows.Forms.ComboBox)c;
                        }
                    }
                    if (oHinhThucKyCombo.Name.Equals(string.Empty))
                    {
                        return;
                    }
                    // CHUC_VU_NGUOI_KY can be typed only once HINH_THUC_KY has text; otherwise the
                    // box is disabled and emptied.
                    if (oHinhThucKyCombo.Text.Equals(string.Empty))
                    {
                        ((System.Windows.Forms.TextBox)sender).Enabled = false;
                        ((System.Windows.Forms.TextBox)sender).Text = string.Empty;
                    }
                    else
                    {
                        ((System.Windows.Forms.TextBox)sender).Enabled = true;
                    }
                }
                // Nếu là sự kiện thay đổi của non-RTE control
                if (blnFormLoading == false)
                {
                    // Works only after loading and only for non-empty text. Clearing a box writes
                    // nothing here; EditFields or SetDataToDocument stores the empty value later.
                    if ((((System.Windows.Forms.TextBox)sender).Text.Equals(string.Empty) == false))
                    {
                        // Null for a single-record group, which then takes the record-1 path in
                        // the else branch.
                        System.Windows.Forms.ComboBox comboBinding = (System.Windows.Forms.ComboBox)((System.Windows.Forms.TextBox)sender).Parent.Controls["cboCount-" + ((System.Windows.Forms.TextBox)sender).Parent.Name];
                        schema.Field xField = new schema.Field();
                        // Overwritten by TryParse below; it becomes 0 if Tag does not parse.
                        int xRecordNumber = 1;
                        if (comboBinding != null)
                        {
                            if (comboBinding.Items[0].ToString().Equals("0/0"))
                            {
                                // Clearing the navigator, refilling it and setting SelectedIndex
                                // fires the navigator's SelectedIndexChanged. That handler sets
                                // the group Tag to 1 and reloads every control of the group from
                                // the stored fields through ShowRecord, which would overwrite
                                // what the user just typed. So the text is saved here, written
                                // back below, and the caret is put at its end.
                                string oldValue = ((System.Windows.Forms.TextBox)sender).Text;
                                comboBinding.Items.Clear();
                                comboBinding.Items.Add("1/1");
                                comboBinding.SelectedIndex = 0;
                                ((System.Windows.Forms.TextBox)sender).Text = oldValue;
                                ((System.Windows.Forms.TextBox)sender).SelectionStart = oldValue.Length;

                            }
                            if (int.TryParse(thisGroup.Tag.ToString(), out xRecordNumber))
                            {
                                // The field of the record currently shown, found by the box's
                                // Name.
                                xField = this.oDocument.BiblioDatas.Fields.GetField(((System.Windows.Forms.TextBox)sender).Name, thisGroup.Name, xRecordNumber);
                                if ((xField != null))
                                {
                                    // Typing a chapter title numbers the chapter: CHUONG_SO gets
                                    // the Roman numeral of that field's index, e.g. index 3 gives
                                    // "III". The locked box shows it, so that moving and saving,
                                    // which write the box back, keep it.
                                    if (xField.TableName.Equals("CHUONG") && xField.Name.Equals("TEN_CHUONG"))
                                    {
                                        schema.Field xChapterNo = this.oDocument.BiblioDatas.Fields.GetField("CHUONG_SO", "CHUONG", xRecordNumber);
                                        if (xChapterNo != null)
                                        {
                                            xChapterNo.Value = GetPartNumber(xChapterNo.Index);
                                            xChapterNo.State = schema.FieldState.Edited;
                                            foreach (System.Windows.Forms.Control c in thisGroup.Controls)
                                            {
                                                if ((c is System.Windows.Forms.TextBox) && c.Name.Equals("CHUONG_SO"))
                                                {
                                                    c.Text = xChapterNo.Value;
                                                }
                                            }
                                        }
                                    }
                                    if (xField.TableName.Equals("CHUONG_DIEU") && xField.Name.Equals("TEN_DIEU"))
                                    {
                                        // Typing a TEN_DIEU copies into the same CHUONG_DIEU
                                        // record the CHUONG_SO of the CHUONG record currently
                                        // shown in the CHUONG group.
                                        schema.Field xChapterNo = this.oDocument.BiblioDatas.Fields.GetField("CHUONG_SO", "CHUONG_DIEU", xRecordNumber);
                                        if (xChapterNo != null)
                                        {
                                            // this.Controls[0] is the main panel, and Find
                                            // searches all nested controls. Indexing [0] throws
                                            // when no control is named CHUONG, so this path
                                            // expects a CHUONG group on the form.
                                            GroupBox xGroup = (GroupBox)this.Controls[0].Controls.Find("CHUONG", true)[0];
                                            if (xGroup != null)
                                            {
                                                schema.Field xShownChapterNo = this.oDocument.BiblioDatas.Fields.GetField("CHUONG_SO", "CHUONG", int.Parse(xGroup.Tag.ToString()));
                                                if (xShownChapterNo != null)
                                                {

                                                    xChapterNo.Value = xShownChapterNo.Value;
                                                    xChapterNo.State = schema.FieldState.Edited;
                                                }
                                            }
                                        }
                                    }
                                    // The field changes only when the text differs from both the
                                    // stored value and the default. Typing exactly the default
                                    // leaves the field and its state as they were.
                                    if ((xField.Value !=
                                        ((System.Windows.Forms.TextBox)sender).Text)
                                        && (xField.DefaultValue != ((System.Windows.Forms.TextBox)sender).Text))
                                    {
                                        xField.Value = ((System.Windows.Forms.TextBox)sender).Text;
                                        xField.State = schema.FieldState.Edited;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Single-record groups use record 1.
                            xField = this.oDocument.BiblioDatas.Fields.GetField(((System.Windows.Forms.TextBox)sender).Name, thisGroup.Name, 1);
                            if (xField != null && xField.Value != ((System.Windows.Forms.TextBox)sender).Text)
                            {
                                xField.Value = ((System.Windows.Forms.TextBox)sender).Text;
                                xField.State = schema.FieldState.Edited;
                            }
                        }
                    }

                }
            }
            else
            {
                // The inner box's parent is the editor, and the editor's parent is the group.
                GroupBox thisGroup = (GroupBox)(((ExtendedRichTextBox)sender).Parent.Parent);
                if (blnFormLoading == false)
                {
                    if (!(((ExtendedRichTextBox)sender).Text.Equals(string.Empty)))
                    {
                        // Looked up on the group, since the inner box's own parent is the editor.
                        System.Windows.Forms.ComboBox comboBinding = (System.Windows.Forms.ComboBox)thisGroup.Controls["cboCount-" + thisGroup.Name];
                        schema.Field xField = new schema.Field();
                        int xRecordNumber = 1;
                        if (comboBinding != null)
                        {
                            if (comboBinding.Items[0].ToString().Equals("0/0"))
                            {
                                // The rich editor version of the same save-and-restore. Rtf is
                                // kept instead of Text so formatting survives the reload that the
                                // navigator change triggers.
                                // The RTF is read from the editor (AdvancedTextEditor.Rtf): Mono's RichTextBox.Rtf
                                // writes letters above 255 (most Vietnamese ones) as escapes no reader takes back.
                                string oldValue = ((AdvancedTextEditor)((ExtendedRichTextBox)sender).Parent).Rtf;
                                comboBinding.Items.Clear();
                                comboBinding.Items.Add("1/1");
                                comboBinding.SelectedIndex = 0;
                                ((System.Windows.Forms.RichTextBox)sender).Rtf = oldValue;
                                ((System.Windows.Forms.TextBoxBase)sender).SelectionStart = oldValue.Length;
                            }
                            if (int.TryParse(thisGroup.Tag.ToString(), out xRecordNumber))
                            {
                                //Gán giá trị khi có sự thay đổi dữ liệu
                                xField = this.oDocument.BiblioDatas.Fields.GetField(((ExtendedRichTextBox)sender).Parent.Name, thisGroup.Name, xRecordNumber);
                                // The multi-record path stores the editor's RTF in the shown
                                // record.
                                if (((xField != null)) && (xField.Value != ((AdvancedTextEditor)((ExtendedRichTextBox)sender).Parent).Rtf))
                                {
                                    xField.Value = ((AdvancedTextEditor)((ExtendedRichTextBox)sender).Parent).Rtf;
                                    xField.State = schema.FieldState.Edited;
                                }
                            }
                        }
                        else
                        {
                            // The single-record path stores the inner box's plain Text in record
                            // 1; SetDataToDocument replaces it with the editor's Rtf when saving.
                            xField = this.oDocument.BiblioDatas.Fields.GetField(((ExtendedRichTextBox)sender).Parent.Name, thisGroup.Name, 1);
                            if (((xField != null)) && (xField.Value != ((ExtendedRichTextBox)sender).Text))
                            {
                                xField.Value = ((ExtendedRichTextBox)sender).Text;
                                xField.State = schema.FieldState.Edited;
                            }
                        }
                    }

                }
            }

        }
        #endregion
        #region Xử lý bổ xung thêm hoặc xóa hoặc thay đổi dữ liệu
        /// <summary>
        /// Adds a record to a multi-record group. For each field control it writes the shown value
        /// into the current record, keeps a copy of the field taken before that write, adds the
        /// copy through Fields.Add unless the group was still "0/0", and resets the control to the
        /// field's default. A "0/0" navigator becomes "1/1"; any other gains one item.
        /// </summary>
        private void AddFields(System.Windows.Forms.GroupBox grp)
        {
            try
            {
                schema.Fields xFields = this.oDocument.BiblioDatas.Fields;
                schema.Field xField = new schema.Field();
                // Reused for each control; holds the copy taken before the current record's value
                // is overwritten.
                schema.Field xFieldCopy = new schema.Field();
                // The record shown; every field read and write below uses it.
                int recordNumber = int.Parse(grp.Tag.ToString());
                // True when the group was "0/0". Record 1 already exists among the fields then, so
                // no copies are added and that record becomes the first one.
                bool bFirstAdd = false;
                // Starts as a fresh combo with an empty Name, and is replaced by the group's
                // navigator when the loop finds it.
                ComboBox countNavigator = new ComboBox();
                foreach (System.Windows.Forms.Control oCtrlTemp in grp.Controls)
                {
                    if ((oCtrlTemp is ComboBox) && (oCtrlTemp.Name.Length > 8) && (oCtrlTemp.Name.Substring(0, 8) == "cboCount"))
                        countNavigator = (ComboBox)oCtrlTemp;
                }
                //duyệt các control tương ứng với các trường và thay đổi gán nó vào xField tương ứng vào shcema
                int maxItem = 0;
                // One pass handles the navigator and the field controls; the navigator is found
                // beforehand so field combos can be told apart from it.
                foreach (System.Windows.Forms.Control o in grp.Controls)
                {
                    #region ---
                    //Nếu là combobox

                    if (o is System.Windows.Forms.ComboBox)
                    {
                        ///Nếu là  combobox chứa sổ lượng bản ghi
                        if (countNavigator.Name.Equals(o.Name))
                        {

                            //Nếu chưa có bản ghi nào thì thay đổi dữ liệu vào recordcount để tránh tạo ra các trường rỗng khi add mới một trường
                            if (((System.Windows.Forms.ComboBox)o).Items[0].ToString().Equals("0/0"))
                            {
                                bFirstAdd = true;
                                // From "0/0" the navigator has one item, so maxItem is 1 and the
                                // list becomes "1/1".
                                maxItem = ((System.Windows.Forms.ComboBox)o).Items.Count;
                            }
                            // Tách bóc số lượng record lên một biến tạm
                            else
                            {
                                bFirstAdd = false;
                                // "1/2" and "2/2" are two items, so maxItem is 3 and the list
                                // becomes "1/3", "2/3" and "3/3".
                                maxItem = ((System.Windows.Forms.ComboBox)o).Items.Count + 1;
                            }
                            ((System.Windows.Forms.ComboBox)o).Items.Clear();
                            int j;
                            for (j = 1; j <= maxItem; j++)
                            {
                                ((System.Windows.Forms.ComboBox)o).Items.Add(j.ToString() + "/" + maxItem.ToString());
                            }
                        }
                        else//Nếu là combobox kiểu danh mục
                        {
                            //Thì add mới nội dung vào bộ nhớ tạm xField
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null) && (xField != null))
                            {
                                // The copy is made before Value is overwritten, so it holds the
                                // field as stored before this write.
                                xFieldCopy = new schema.Field(xField);
                                // Prepending "" keeps the stored value from being null.
                                xField.Value = string.Empty + ((System.Windows.Forms.ComboBox)o).Text;
                                o.Tag = xField.Index;
                                if (bFirstAdd == false)
                                    xFields.Add(xFieldCopy);
                                // The CHUONG_SO combo of a CHUONG_DIEU record keeps its value for
                                // the new record: both the combo and the copy keep the current
                                // number instead of the default.
                                if (xField.TableName.Equals("CHUONG_DIEU") && xField.Name.Equals("CHUONG_SO"))
                                {
                                    ((System.Windows.Forms.ComboBox)o).Text = xField.Value;
                                    xFieldCopy.Value = xField.Value;
                                }
                                else
                                    ((System.Windows.Forms.ComboBox)o).Text = xField.DefaultValue;
                            }
                        }
                    }
                    else if (o is System.Windows.Forms.CheckBox)
                    {
                        // The reset below uses bool.Parse on DefaultValue, so a checkbox field
                        // needs "True" or "False" as its default, or the add fails.
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if ((xField != null) && (xField != null))
                        {
                            xFieldCopy = new schema.Field(xField);
                            xField.Value = ((System.Windows.Forms.CheckBox)o).Checked.ToString();
                            o.Tag = xField.Index;
                            if (bFirstAdd == false)
                                xFields.Add(xFieldCopy);
                            ((System.Windows.Forms.CheckBox)o).Checked = bool.Parse(xField.DefaultValue);
                        }
                    }
                    else if (o is TVDate)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if ((xField != null) && (xField != null))
                        {
                            xFieldCopy = new schema.Field(xField);
                            // An empty date is stored as null.
                            if (((TVDate)o).Value != null)
                            {
                                xField.Value = ((TVDate)o).Text;
                            }
                            else
                            {
                                xField.Value = null;
                            }
                            o.Tag = xField.Index;
                            if (bFirstAdd == false)
                                xFields.Add(xFieldCopy);
                            ((TVDate)o).Text  = xField.DefaultValue;
                        }
                    }
                    //Nếu nó thuộc kiểu không map
                    else if (o is System.Windows.Forms.TextBox)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if ((xField != null))
                        {
                            // A TEN_CHUONG box sets CHUONG_SO of the current record to the Roman
                            // numeral of that field's Index. The copy of CHUONG_SO is added
                            // whether or not the group was "0/0".
                            if (xField.TableName.Equals("CHUONG") && xField.Name.Equals("TEN_CHUONG"))
                            {
                                schema.Field xChapterNo = xFields.GetField("CHUONG_SO", "CHUONG", recordNumber);
                                // GetPartNumber gives an empty string past 10.
                                xChapterNo.Value = GetPartNumber(xChapterNo.Index);
                                schema.Field xChapterNoCopy = new schema.Field(xChapterNo);
                                if (xChapterNoCopy != null)
                                {
                                    xFields.Add(xChapterNoCopy);
                                }
                            }
                            if (xField.TableName.Equals("CHUONG_DIEU") && xField.Name.Equals("TEN_DIEU"))
                            {
                                schema.Field xChapterNo = xFields.GetField("CHUONG_SO", "CHUONG_DIEU", recordNumber);

                                // Same lookup as in the text handler: the CHUONG group must exist,
                                // or indexing the Find result throws.
                                GroupBox xGroup = (GroupBox)this.Controls[0].Controls.Find("CHUONG", true)[0];
                                if (xGroup != null)
                                {
                                    schema.Field xShownChapterNo = this.oDocument.BiblioDatas.Fields.GetField("CHUONG_SO", "CHUONG", int.Parse(xGroup.Tag.ToString()));
                                    if (xShownChapterNo != null)
                                    {
                                        // The current CHUONG_DIEU record takes the chapter number
                                        // shown in the CHUONG group.
                                        xChapterNo.Value = xShownChapterNo.Value;
                                    }
                                }

                                schema.Field xChapterNoCopy = new schema.Field(xChapterNo);
                                if (xChapterNoCopy != null)
                                {
                                    // The CHUONG_SO copy starts from its default value.
                                    xChapterNoCopy.Value = xChapterNo.DefaultValue;
                                    xFields.Add(xChapterNoCopy);
                                }


                            }
                            xFieldCopy = new schema.Field(xField);
                            // The shown text goes into the current record; the box is then reset
                            // to the default for the new record.
                            xField.Value = ((System.Windows.Forms.TextBox)o).Text;
                            o.Tag = xField.Index;
                            if (bFirstAdd == false)
                                xFields.Add(xFieldCopy);
                            ((System.Windows.Forms.TextBox)o).Text  = xField.DefaultValue;
                            //Nếu trường này lock thì xác lập để người dùng không thể thay đổi thông tin
                            if (xField.Lock == true)
                            {
                                o.Enabled = false;
                            }
                            else
                            {
                                o.Enabled = true;
                            }
                        }
                    }
                    ///Nếu là Mã hóa RTF
                    else if (o is AdvancedTextEditor)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if ((xField != null))
                        {
                            xFieldCopy = new schema.Field(xField);
                            // RTF is stored, and the editor is then reset with DefaultValue
                            // through Text.
                            xField.Value = ((AdvancedTextEditor)o).Rtf;
                            o.Tag = xField.Index;
                            if (bFirstAdd == false)
                                xFields.Add(xFieldCopy);
                            ((AdvancedTextEditor)o).Text = xField.DefaultValue;
                            //Nếu trường này lock thì xác lập để người dùng không thể thay đổi thông tin
                            if (xField.Lock == true)
                            {
                                o.Enabled = false;
                            }
                            else
                            {
                                o.Enabled = true;
                            }
                        }
                    }
                    ///Nếu là picturebox
                    else if ((o is System.Windows.Forms.PictureBox))
                    {
                        // Pictures are not written here, since their value is set when a file is
                        // picked. The control only shows the default image file when that file
                        // exists.
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if ((xField != null))
                        {
                            // Child-table pictures read "<name>_Text" in the table named after the
                            // picture field, keyed by the field's Index.
                            if (xField.IsChildTable == true)
                            {
                                xField = xFields.GetField(xField.Name + "_Text", xField.Name, xField.Index);
                            }
                            if ((xField != null))
                            {
                                xFieldCopy = new schema.Field(xField);
                                //Nếu file hình tồn tại thì cập nhật lên pic
                                if (File.Exists(xField.DefaultValue.ToString()) == true)
                                {
                                    ((System.Windows.Forms.PictureBox)o).Image = GetImage(xField.DefaultValue.ToString());
                                }
                                //Nếu không thì xóa pic 
                                else
                                {
                                    ((System.Windows.Forms.PictureBox)o).Image = null;
                                }
                                o.Tag = xField.Index;
                                if (bFirstAdd == false)
                                    xFields.Add(xFieldCopy);
                            }
                            else
                            {
                                ((System.Windows.Forms.PictureBox)o).Image = null;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // Any failure is thrown again as a plain Exception that carries only the original
                // message.
                throw new Exception(e.Message);
            }

        }
        /// <summary>
        /// Roman numeral for 1 to 10, e.g. 4 gives "IV". Any other number, including 0 and 11,
        /// gives an empty string.
        /// </summary>
        private string GetPartNumber(int intNum)
        {
            switch (intNum)
            {
                case 1:
                    return "I";
                case 2:
                    return "II";
                case 3:
                    return "III";
                case 4:
                    return "IV";
                case 5:
                    return "V";
                case 6:
                    return "VI";
                case 7:
                    return "VII";
                case 8:
                    return "VIII";
                case 9:
                    return "IX";
                case 10:
                    return "X";
                default:
                    return "";
            }
        }
        /// <summary>
        /// chỉnh sửa dữ liệu
        /// </summary>
        private void EditFields(System.Windows.Forms.GroupBox grp)
        {
            // Writes the group's field controls into the record its Tag points to. It runs before
            // each move and from SetDataToDocument. Pictures are not handled, since their value is
            // set when a file is picked.
            try
            {
                schema.Fields xFields = this.oDocument.BiblioDatas.Fields;
                schema.Field xField = new schema.Field();
                int recordNumber = int.Parse(grp.Tag.ToString());
                //duyệt các control tương ứng với các trường và thay đổi gán nó vào xField tương ứng vào shcema
                foreach (System.Windows.Forms.Control o in grp.Controls)
                {
                    #region ---
                    //nếu là combobox
                    if (o is System.Windows.Forms.ComboBox)
                    {
                        // Every combo except the navigator is written; the length test keeps
                        // Substring from throwing on short names.
                        if ((o.Name.Length <= 8) || ((o.Name.Length > 8) && (o.Name.Substring(0, 8) != "cboCount")))
                        {
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if (xField != null)
                            {
                                xField.Value = string.Empty + ((System.Windows.Forms.ComboBox)o).Text;
                            }
                        }
                    }
                    else if (o is System.Windows.Forms.CheckBox)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if (xField != null)
                        {
                            xField.Value = ((System.Windows.Forms.CheckBox)o).Checked.ToString();
                        }
                    }
                    else if (o is TVDate)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if (xField != null)
                        {
                            // An empty date is stored as null.
                            if (((TVDate)o).Value != null)
                            {
                                xField.Value = ((TVDate)o).Value.ToString();
                            }
                            else
                            {
                                xField.Value = null;
                            }
                        }
                    }
                    else if (o is System.Windows.Forms.TextBox)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        if (xField != null)
                        {
                            xField.Value = ((System.Windows.Forms.TextBox)o).Text;
                        }
                    }
                    ///Nếu là mã hóa RTF
                    else if (o is AdvancedTextEditor)
                    {
                        xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                        // An editor whose text is blank after Trim leaves the stored value
                        // unchanged.
                        if ((xField != null) && (((AdvancedTextEditor)o).Text.Trim().Equals(string.Empty) == false))
                        {
                            xField.Value = ((AdvancedTextEditor)o).Rtf;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Xóa dữ liệu theo một reocrd xác định trên combobox binding
        /// </summary>
        /// <param name="grp"></param>
        private void RemoveFields(System.Windows.Forms.GroupBox grp)
        {
            try
            {
                // Deletes the shown record of a group. With one navigator item, the record is
                // cleared to its defaults in place; with more, its fields are removed from the
                // document and the navigator loses one item.
                schema.Fields xFields = this.oDocument.BiblioDatas.Fields;
                schema.Field xField = new schema.Field();
                ComboBox comboBinding = (ComboBox)grp.Controls["cboCount-" + grp.Name];
                // Count is the number of navigator items; "0/0", "1/1" and a group without a
                // navigator all count as 1.
                int count = 1;
                if (comboBinding != null)
                {
                    count = comboBinding.Items.Count;
                }
                // Read before the branch below sets the group's Tag to 1.
                int recordNumber = int.Parse(grp.Tag.ToString());

                if (count == 1)
                {
                    foreach (System.Windows.Forms.Control o in grp.Controls)
                    {
                        #region
                        if (o is System.Windows.Forms.ComboBox)
                        {
                            //nếu là combobox movement phải làm riêng cách binding dữ liệu trên nó vì nó có hai trạng thái
                            if ((o.Name.Length > 8) && (o.Name.Substring(0, 8) == "cboCount"))
                            {
                                ((System.Windows.Forms.ComboBox)o).Items.Clear();
                                ((System.Windows.Forms.ComboBox)o).Items.Add("0/0");
                                // The navigator goes back to "0/0". The loop turns it into "1/1"
                                // if a field it finds holds a value that is neither empty nor its
                                // default.
                                ArrayList xRecordFields = oDocument.BiblioDatas.Fields.GetFields(o.Name, 1);
                                for (int fIndex = 0; fIndex <= xRecordFields.Count - 1; fIndex++)
                                {
                                    schema.Field xRecordField = (schema.Field)xRecordFields[fIndex];
                                    if ((xRecordField.Value.Equals(string.Empty) == false) && (xRecordField.Value.Equals(xRecordField.DefaultValue) == false) && (((System.Windows.Forms.ComboBox)o).Items[0].ToString().Equals("0/0") == true))
                                    {
                                        ((System.Windows.Forms.ComboBox)o).Items.Clear();
                                        ((System.Windows.Forms.ComboBox)o).Items.Add("1/1");
                                    }
                                }
                            }
                            else
                            {
                                o.Tag = recordNumber;
                                //Xóa giá trị trong trường tương ứng
                                xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                                if ((xField != null))
                                {
                                    // The combo's field is emptied and the combo returns to its
                                    // first item.
                                    xField.Value = string.Empty;
                                    if (((System.Windows.Forms.ComboBox)o).Items.Count > 0)
                                    {
                                        ((System.Windows.Forms.ComboBox)o).SelectedIndex = 0;
                                    }
                                }
                            }

                        }
                        else if (o is System.Windows.Forms.CheckBox)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                xField.Index = recordNumber;
                                // Clearing puts back the default, which must parse as a bool for
                                // the checkbox.
                                xField.Value = xField.DefaultValue;
                                ((System.Windows.Forms.CheckBox)o).Checked = bool.Parse(xField.DefaultValue);
                            }
                        }
                        else if (o is TVDate)
                        {

                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                xField.Index = recordNumber;
                                xField.Value = xField.DefaultValue;
                                ((TVDate)o).Value = string.Empty;
                            }
                        }
                        //Nếu nó thuộc kiểu không map

                        else if (o is System.Windows.Forms.TextBox)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                // The record's chapter number is reset together with its title;
                                // TEN_DIEU does the same for CHUONG_DIEU.
                                if (xField.TableName.Equals("CHUONG") && xField.Name.Equals("TEN_CHUONG"))
                                {
                                    schema.Field xChapterNo = xFields.GetField("CHUONG_SO", "CHUONG", recordNumber);
                                    xChapterNo.Index = recordNumber;
                                    xChapterNo.Value = xChapterNo.DefaultValue;
                                }
                                if (xField.TableName.Equals("CHUONG_DIEU") && xField.Name.Equals("TEN_DIEU"))
                                {
                                    schema.Field xChapterNo = xFields.GetField("CHUONG_SO", "CHUONG_DIEU", recordNumber);
                                    xChapterNo.Index = recordNumber;
                                    xChapterNo.Value = xChapterNo.DefaultValue;
                                }
                                xField.Index = recordNumber;
                                xField.Value = xField.DefaultValue;
                                ((System.Windows.Forms.TextBox)o).Text = xField.DefaultValue;
                            }
                        }
                        ///Nếu là RTF
                        else if (o is AdvancedTextEditor)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                xField.Index = recordNumber;
                                xField.Value = xField.DefaultValue;
                                ((AdvancedTextEditor)o).Text = xField.DefaultValue;
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    foreach (System.Windows.Forms.Control o in grp.Controls)
                    {
                        #region ---
                        //nếu là combobox
                        if (o is System.Windows.Forms.ComboBox)
                        {
                            // Taken before the list is cleared: "1/3" to "3/3" gives 2, and the
                            // list becomes "1/2" and "2/2".
                            int xCountItem = ((System.Windows.Forms.ComboBox)o).Items.Count - 1;
                            if ((o.Name.Length > 8) && (o.Name.Substring(0, 8) == "cboCount"))
                            {
                                ((System.Windows.Forms.ComboBox)o).Items.Clear();
                                // Tag is set to 1 here, but btnDel assigns its own value right
                                // after this method returns.
                                grp.Tag = 1;
                                int j;
                                //Tạo mới danh sách nếu trường comobox là comboBinding
                                for (j = 1; j <= xCountItem; j++)
                                {
                                    ((System.Windows.Forms.ComboBox)o).Items.Add(j.ToString() + "/" + xCountItem.ToString());
                                }
                            }
                            else
                            {
                                o.Tag = recordNumber;
                                xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                                if ((xField != null))
                                {
                                    // The field of the shown record is removed from the document.
                                    xFields.Remove(xField);
                                }
                            }

                        }
                        else if (o is System.Windows.Forms.CheckBox)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                xField.Index = recordNumber;
                                xFields.Remove(xField);
                            }
                        }
                        else if (o is TVDate)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                xField.Index = recordNumber;
                                xFields.Remove(xField);
                            }
                        }
                        //Nếu nó thuộc kiểu không map

                        else if (o is System.Windows.Forms.TextBox)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                // Removing a chapter title also removes that record's CHUONG_SO
                                // field; TEN_DIEU does the same in CHUONG_DIEU.
                                if (xField.TableName.Equals("CHUONG") && xField.Name.Equals("TEN_CHUONG"))
                                {
                                    schema.Field xChapterNo = xFields.GetField("CHUONG_SO", "CHUONG", recordNumber);
                                    xChapterNo.Index = recordNumber;
                                    xFields.Remove(xChapterNo);
                                }
                                if (xField.TableName.Equals("CHUONG_DIEU") && xField.Name.Equals("TEN_DIEU"))
                                {
                                    schema.Field xChapterNo = xFields.GetField("CHUONG_SO", "CHUONG_DIEU", recordNumber);
                                    xChapterNo.Index = recordNumber;
                                    xFields.Remove(xChapterNo);
                                }
                                xField.Index = recordNumber;
                                xFields.Remove(xField);
                                //Nếu là trường lock thì để người dùng không thể chỉnh sửa dữ liệu
                                if (xField.Lock == true)
                                {
                                    o.Enabled = false;
                                }
                                else
                                {
                                    o.Enabled = true;
                                }
                            }
                        }
                        else if (o is AdvancedTextEditor)
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                xField.Index = recordNumber;
                                xFields.Remove(xField);
                                //Nếu là trường lock thì để người dùng không thể chỉnh sửa dữ liệu
                                if (xField.Lock == true)
                                {
                                    o.Enabled = false;
                                }
                                else
                                {
                                    o.Enabled = true;
                                }
                            }
                        }
                        //Nếu là picturebox
                        else if ((o is System.Windows.Forms.PictureBox))
                        {
                            //Xóa dữ liệu ở node hiện hành
                            xField = xFields.GetField(o.Name, grp.Name, recordNumber);
                            if ((xField != null))
                            {
                                // Child-table pictures remove their "<name>_Text" field instead.
                                if (xField.IsChildTable == true)
                                {
                                    xField = xFields.GetField(xField.Name + "_Text", xField.Name, xField.Index);
                                }
                                if (xField != null)
                                {
                                    xField.Index = recordNumber;
                                    xFields.Remove(xField);
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }
        #endregion
        #region Xử lý hiển thị theo con rỏ
        /// <summary>
        /// Hiển thị dữ liệu trên một giá trị tương ứng với tham số index truyền vào
        /// </summary>
        /// <param name="grp"></param>
        private void ShowRecord(System.Windows.Forms.GroupBox grp)
        {
            // Draws the record in the group's Tag: the navigator selection and each field control
            // are set from that record's fields.
            try
            {
                //recordnumber
                int recordNumber = int.Parse(grp.Tag.ToString());
                // A record number of 0 or less draws nothing.
                if (recordNumber <= 0)
                {
                    return;
                }
                //Lấy fields
                schema.Fields xFields = this.oDocument.BiblioDatas.Fields;
                schema.Field xField = new schema.Field();

                //Binding giá trị lên control
                foreach (System.Windows.Forms.Control o in grp.Controls)
                {

                    #region ---
                    //Với mỗi combobox thì lấy dữ liệu đổ lên control map mối combobox với xField tương ứng
                    if (o is System.Windows.Forms.ComboBox)
                    {
                        //Sinh control binding navigator

                        if ((o.Name.Length > 8) && (o.Name.Substring(0, 8) == "cboCount"))
                        {
                            // The navigator selects the matching item when it exists. Changing
                            // SelectedIndex runs TTLT5506_cboGroup_Click, which sets the same Tag
                            // and calls ShowRecord again; in that second call the index is already
                            // set, so no further event is raised.
                            if (((System.Windows.Forms.ComboBox)o).Items.Count > (recordNumber - 1))
                            {
                                ((System.Windows.Forms.ComboBox)o).SelectedIndex = recordNumber - 1;
                            }
                        }
                        else
                        {
                            // Each control's Tag is set to the record number and read back for the
                            // field lookup.
                            o.Tag = recordNumber;
                            xField = xFields.GetField(o.Name, grp.Name, int.Parse(o.Tag.ToString()));
                            if ((xField != null))
                            {
                                ((System.Windows.Forms.ComboBox)o).SelectAll();
                                // An empty value clears the selection. Otherwise FindString
                                // selects an item that starts with the value, ignoring case, or
                                // returns -1, which clears it.
                                if (xField.Value.Equals(string.Empty) == true)
                                {
                                    ((System.Windows.Forms.ComboBox)o).SelectedIndex = -1;
                                }
                                else
                                {
                                    ((System.Windows.Forms.ComboBox)o).SelectedIndex = ((System.Windows.Forms.ComboBox)o).FindString(xField.Value, 0);
                                }
                                o.Enabled = true;
                            }
                        }
                    }
                    else if (o is CheckBox)
                    {
                        o.Tag = recordNumber;
                        xField = xFields.GetField(o.Name, grp.Name, int.Parse(o.Tag.ToString()));
                        // An empty value leaves the checkbox as the previous record left it.
                        if ((xField != null) && (xField.Value.Equals(string.Empty) == false))
                        {
                            ((System.Windows.Forms.CheckBox)o).Checked = bool.Parse(xField.Value);
                        }
                    }
                    else if (o is TVDate)
                    {
                        o.Tag = recordNumber;
                        xField = xFields.GetField(o.Name, grp.Name, int.Parse(o.Tag.ToString()));
                        if ((xField != null) && (xField.Value.Equals(string.Empty) == false))
                        {
                            ((TVDate)o).Text = xField.Value;
                        }
                        else
                        {
                            ((TVDate)o).Value = null;
                        }
                    }

                    else if (o is System.Windows.Forms.TextBox)
                    {
                        o.Tag = recordNumber;
                        xField = xFields.GetField(o.Name, grp.Name, int.Parse(o.Tag.ToString()));
                        //Hiển thị dữ liệu tại control hiện hành
                        if ((xField != null))
                        {
                            // Showing a CHUONG_DIEU record also moves the CHUONG group to the
                            // matching chapter: a record with CHUONG_SO "II" makes the group show
                            // the CHUONG record whose CHUONG_SO is "II".
                            if (xField.TableName.Equals("CHUONG_DIEU") && xField.Name.Equals("TEN_DIEU"))
                            {
                                schema.Field xChapterNo = this.oDocument.BiblioDatas.Fields.GetField("CHUONG_SO", "CHUONG_DIEU", recordNumber);
                                if (xChapterNo != null)
                                {
                                    if (!string.IsNullOrEmpty(xChapterNo.Value))
                                    {
                                        // The CHUONG group must be in the panel; a null here makes
                                        // the Tag assignment throw once a matching chapter is
                                        // found.
                                        GroupBox xGroup = (GroupBox)this.TTLT5506_MainPanel.Controls["CHUONG"];
                                        schema.Field xMatchingChapterNo = null;
                                        // GetFields("CHUONG") spans all records of the table, and
                                        // the first CHUONG_SO with an equal value is taken.
                                        foreach (schema.Field xChapterField in this.oDocument.BiblioDatas.Fields.GetFields("CHUONG"))
                                        {
                                            if (xChapterField.Name.Equals("CHUONG_SO") && xChapterField.Value == xChapterNo.Value)
                                            {
                                                xMatchingChapterNo = xChapterField;
                                                break;
                                            }
                                        }
                                        if (xMatchingChapterNo != null)
                                        {
                                            // The nested call redraws the CHUONG group at that
                                            // record, navigator included.
                                            xGroup.Tag = xMatchingChapterNo.Index;
                                            this.ShowRecord(xGroup);
                                        }
                                    }
                                }
                            }
                            // An empty stored value shows the default text instead.
                            if (xField.Value.Equals(string.Empty) == true)
                            {
                                ((System.Windows.Forms.TextBox)o).Text = xField.DefaultValue;
                            }
                            else
                            {
                                ((System.Windows.Forms.TextBox)o).Text = xField.Value;
                            }

                            //Nếu trường này lock thì xác lập để người dùng không thể thay đổi thông tin
                            if (xField.Lock == true)
                            {
                                o.Enabled = false;
                            }
                            else
                            {
                                o.Enabled = true;
                            }
                        }
                    }
                    ///Nếu là RTF
                    else if (o is AdvancedTextEditor)
                    {
                        o.Tag = recordNumber;
                        xField = xFields.GetField(o.Name, grp.Name, int.Parse(o.Tag.ToString()));
                        //Hiển thị dữ liệu tại control hiện hành
                        if ((xField != null))
                        {
                            // Same rule for rich editors; the default is assigned as RTF here.
                            if (xField.Value.Equals(string.Empty) == true)
                            {
                                ((AdvancedTextEditor)o).Rtf = xField.DefaultValue;
                            }
                            else
                            {
                                ((AdvancedTextEditor)o).Rtf = xField.Value;
                            }
                            //Nếu trường này lock thì xác lập để người dùng không thể thay đổi thông tin
                            if (xField.Lock == true)
                            {
                                o.Enabled = false;
                            }
                            else
                            {
                                o.Enabled = true;
                            }
                        }
                    }
                    ///Nếu là hình ảnh
                    else if ((o is System.Windows.Forms.PictureBox))
                    {
                        o.Tag = recordNumber;
                        // The document's folder, up to the last backslash of DocumentID.
                        string thisFolder = oDocument.DocumentID.Substring(0, oDocument.DocumentID.LastIndexOf('\\'));
                        xField = xFields.GetField(o.Name, grp.Name, int.Parse(o.Tag.ToString()));
                        if ((xField != null))
                        {
                            if (xField.IsChildTable == true)
                            {
                                xField = xFields.GetField(xField.Name + "_Text", xField.Name, xField.Index);
                            }
                            if ((xField != null))
                            {
                                //Nếu trường này mới được sử dụng ngay lúc này thì hiển thị lên theo trường value
                                if (xField.State == schema.FieldState.Edited)
                                {
                                    // An Edited picture is shown from its Tag when that holds an
                                    // Image, or else from Value read as a full path; the open-file
                                    // case stores the chosen path in Value.
                                    System.Drawing.Image oImage = null;
                                    //Nếu tag null thì lấy gía trị từ value tương ứng
                                    if (xField.Tag is System.Drawing.Image)
                                    {
                                        oImage = (System.Drawing.Image)xField.Tag;
                                    }
                                    else if (File.Exists(xField.Value.ToString()) == true)
                                    {
                                        oImage = GetImage(xField.Value.ToString());
                                    }
                                    ((System.Windows.Forms.PictureBox)o).Image = oImage;
                                }
                                else
                                {
                                    // A field not edited in this session holds a name relative to
                                    // the document folder.
                                    if (File.Exists(thisFolder + "\\" + xField.Value) == true)
                                    {
                                        ((System.Windows.Forms.PictureBox)o).Image = GetImage(thisFolder + "\\" + xField.Value);
                                    }
                                    else
                                    {
                                        ((System.Windows.Forms.PictureBox)o).Image = null;
                                    }
                                }
                            }
                            else
                            {
                                ((System.Windows.Forms.PictureBox)o).Image = null;
                            }
                        }
                        else
                        {
                            ((System.Windows.Forms.PictureBox)o).Image = null;
                        }
                    }
                    #endregion

                }
            }
            catch (Exception e)
            {
                // Thrown again as a plain Exception with only the message.
                throw new Exception(e.Message);
            }

        }

        #endregion
        #region Xử lý validate
        /// <summary>
        /// Kiểm tra validate tại một control cụ thể
        /// </summary>
        /// <param name="ctrl">Control được validate, trả về giá trị con sai</param>
        /// <returns>False nếu không sai, True nếu có sai</returns>
        bool HasInvalidControl(out System.Windows.Forms.Control ctrl)
        {
            //Đánh dấu là trước đó có lỗi validate không. Nếu chưa thì continue
            //Nó xẽ lặp tiếp tục cho đến khi thỏa
            bool blnInvalid = false;
            // Starts as a fresh, unnamed control; after the loop it holds the control where the
            // last group check stopped.
            ctrl = new System.Windows.Forms.Control();
            foreach (System.Windows.Forms.Control cGroup in this.TTLT5506_MainPanel.Controls)
            {
                // Disabled groups are not validated.
                if ((cGroup is GroupBox) && cGroup.Enabled == true)
                {
                    bool thisInvalid = HasInvalidGroupControl((System.Windows.Forms.GroupBox)cGroup, out ctrl);
                    if (thisInvalid == true)
                    {
                        blnInvalid = thisInvalid;
                        // Stops at the first group that fails, with ctrl set to its failing
                        // control.
                        return blnInvalid;
                    }
                }
            }
            return blnInvalid;

        }
        /// <summary>
        /// Kiểm tra validate tại một control cụ thể
        /// </summary>
        /// <param name="ctrl">Control được validate, trả về giá trị con sai</param>
        /// <returns>False nếu không sai, True nếu có sai</returns>
        bool HasInvalidGroupControl(System.Windows.Forms.GroupBox grp, out System.Windows.Forms.Control ctrl)
        {
            //Đánh dấu là trước đó có lỗi validate không. Nếu chưa thì continue
            //Nó xẽ lặp tiếp tục cho đến khi thỏa
            bool blnInvalid = false;
            //Lấy fields
            schema.Fields xFields = this.oDocument.BiblioDatas.Fields;
            schema.Field xField;
            ctrl = new System.Windows.Forms.Control();
            // Controls are checked in the order they were added, and the first failure ends the
            // check.
            foreach (System.Windows.Forms.Control ctl in grp.Controls)
            {
                // ctrl follows the loop, so on failure it is the failing control and on success
                // the last control checked.
                ctrl = ctl;
                if (ctl is TVDate)
                {
                    xField = xFields.GetField(ctl.Name,grp.Name, 1);
                    // Required dates fail when the control's Text is null. Every check here reads
                    // record 1, whichever record the group shows.
                    if (xField.Required == true && ((TVDate)ctl).Text == null)
                    {
                        ((TVDate)ctl).BackColor = Color.Orange;
                        ((TVDate)ctl).Focus();
                        blnInvalid = true;
                        return blnInvalid;
                    }
                    else
                    {
                        ((TVDate)ctl).BackColor = System.Drawing.SystemColors.Window;
                    }
                }
                else if (ctl is System.Windows.Forms.TextBox)
                {
                    xField = xFields.GetField(ctl.Name,grp.Name, 1);
                    if ((xField != null))
                    {
                        // Number fields are checked from the box's text, not from the stored
                        // value: int.TryParse for INT and decimal.TryParse for DECIMAL, both with
                        // the current culture. An empty box fails even when the field is optional.
                        if (xField.Type == schema.FieldType.INT || xField.Type == schema.FieldType.DECIMAL)
                        {
                            bool ValueIsNumeric = true;
                            if (xField.Type == schema.FieldType.INT)
                            {
                                int intTemp;
                                ValueIsNumeric = int.TryParse(((System.Windows.Forms.TextBox)ctl).Text, out intTemp);
                            }
                            else
                            {
                                decimal decTemp;
                                ValueIsNumeric = decimal.TryParse(((System.Windows.Forms.TextBox)ctl).Text, out decTemp);
                            }
                            if (ValueIsNumeric == false)
                            {
                                ((System.Windows.Forms.TextBox)ctl).BackColor = Color.Orange;
                                blnInvalid = true;
                                return blnInvalid;
                            }
                            else
                            {
                                ((System.Windows.Forms.TextBox)ctl).BackColor = System.Drawing.SystemColors.Window;
                            }

                        }
                        else
                        {
                            // Other text fields are checked from the stored value. A required
                            // field that is empty fails, and any non-empty value shorter than
                            // MinLenght fails: "ab" with MinLenght 3 is rejected whether or not
                            // the field is required.
                            if (xField.Required == true && xField.Value.Equals(string.Empty))
                            {
                                ((System.Windows.Forms.TextBox)ctl).BackColor = Color.Orange;
                                ((System.Windows.Forms.TextBox)ctl).Focus();
                                blnInvalid = true;
                                return blnInvalid;
                            }
                            else if (xField.Required == true && xField.Value.Equals(string.Empty) == false && xField.Value.Length < xField.MinLenght)
                            {
                                ((System.Windows.Forms.TextBox)ctl).BackColor = Color.Orange;
                                ((System.Windows.Forms.TextBox)ctl).Focus();
                                blnInvalid = true;
                                return blnInvalid;
                            }
                            else if (xField.Required == false && xField.Value.Equals(string.Empty) == false && xField.Value.Length < xField.MinLenght)
                            {
                                ((System.Windows.Forms.TextBox)ctl).BackColor = Color.Orange;
                                ((System.Windows.Forms.TextBox)ctl).Focus();
                                blnInvalid = true;
                                return blnInvalid;
                            }
                            else
                            {
                                ((System.Windows.Forms.TextBox)ctl).BackColor = System.Drawing.SystemColors.Window;
                            }
                        }
                    }
                }
                else if (ctl is AdvancedTextEditor)
                {
                    // Rich editors follow the same rules but are only focused on failure, not
                    // coloured orange.
                    xField = xFields.GetField(ctl.Name,grp.Name, 1);
                    if ((xField != null))
                    {
                        if (xField.Type == schema.FieldType.INT || xField.Type == schema.FieldType.DECIMAL)
                        {
                            bool ValueIsNumeric = true;
                            if (xField.Type == schema.FieldType.INT)
                            {
                                int intTemp;
                                ValueIsNumeric = int.TryParse(((AdvancedTextEditor)ctl).Text, out intTemp);
                            }
                            else
                            {
                                decimal decTemp;
                                ValueIsNumeric = decimal.TryParse(((AdvancedTextEditor)ctl).Text, out decTemp);
                            }
                            if (ValueIsNumeric == false)
                            {
                                blnInvalid = true;
                                return blnInvalid;
                            }
                            else
                            {
                                ((Control)ctl).BackColor = System.Drawing.SystemColors.Window;
                            }

                        }
                        else
                        {
                            if (xField.Required == true && xField.Value.Equals(string.Empty))
                            {
                                ((Control)ctl).Focus();
                                blnInvalid = true;
                                return blnInvalid;

                            }
                            else if (xField.Required == true && xField.Value.Equals(string.Empty) == false && xField.Value.Length < xField.MinLenght)
                            {
                                ((Control)ctl).Focus();
                                blnInvalid = true;
                                return blnInvalid;
                            }
                            else if (xField.Required == false && xField.Value.Equals(string.Empty) == false && xField.Value.Length < xField.MinLenght)
                            {
                                ((Control)ctl).Focus();
                                blnInvalid = true;
                                return blnInvalid;

                            }
                        }
                    }
                }
                else if (ctl is System.Windows.Forms.ComboBox)
                {
                    xField = xFields.GetField(ctl.Name,grp.Name, 1);
                    if ((xField != null))
                    {
                        // Combos are checked only while enabled. Besides the empty and MinLenght
                        // rules, a non-empty value longer than MaxLenght also fails.
                        if (xField.Required == true && xField.Value.Equals(string.Empty) && ctl.Enabled)
                        {
                            ((System.Windows.Forms.ComboBox)ctl).BackColor = Color.Orange;
                            ((System.Windows.Forms.ComboBox)ctl).Focus();
                            blnInvalid = true;
                            return blnInvalid;

                        }
                        else if (xField.Required == true && xField.Value.Equals(string.Empty) == false && ctl.Enabled && xField.Value.Length < xField.MinLenght)
                        {
                            ((System.Windows.Forms.ComboBox)ctl).BackColor = Color.Orange;
                            ((System.Windows.Forms.ComboBox)ctl).Focus();
                            blnInvalid = true;
                            return blnInvalid;
                        }
                        else if (xField.Required == true && xField.Value.Equals(string.Empty) == false && ctl.Enabled && xField.Value.Length > xField.MaxLenght)
                        {
                            ((System.Windows.Forms.ComboBox)ctl).BackColor = Color.Orange;
                            ((System.Windows.Forms.ComboBox)ctl).Focus();
                            blnInvalid = true;
                            return blnInvalid;
                        }
                        else if (xField.Required == false && xField.Value.Equals(string.Empty) == false && ctl.Enabled && xField.Value.Length < xField.MinLenght)
                        {
                            ((System.Windows.Forms.ComboBox)ctl).BackColor = Color.Orange;
                            ((System.Windows.Forms.ComboBox)ctl).Focus();
                            blnInvalid = true;
                            return blnInvalid;
                        }
                        else if (xField.Required == false && xField.Value.Equals(string.Empty) == false && ctl.Enabled && xField.Value.Length > xField.MaxLenght)
                        {
                            ((System.Windows.Forms.ComboBox)ctl).BackColor = Color.Orange;
                            ((System.Windows.Forms.ComboBox)ctl).Focus();
                            blnInvalid = true;
                            return blnInvalid;
                        }
                        else
                        {
                            ((System.Windows.Forms.ComboBox)ctl).BackColor = System.Drawing.SystemColors.Window;
                        }
                    }
                }
            }
            // False means every checked control passed.
            return blnInvalid;

        }
        #endregion
        #region Xử lý sự kiện Clic các nút thuộc menu
        /// <summary>
        /// Lưu tài liệu
        /// </summary>
        private void TTLT5506_cmdSave_Click(object sender, EventArgs e)
        {
            //đồ dữ liệu vào hệ thống
            SetDataToDocument();
            //Khởi tạo một Control
            System.Windows.Forms.Control ctrl = new System.Windows.Forms.Control();
            //Nếu code đúng thì tiến hành lưu tài liệu lại
            if (HasInvalidControl(out ctrl) == false)
            {
                {
                    // After validation passes and before saving, the TEN_TAI_LIEU field is shown
                    // in a modal title dialog; without that field the save goes ahead directly.
                    schema.Field xField = oDocument.BiblioDatas.Fields.GetField("TEN_TAI_LIEU");
                    if (xField != null)
                    {
                        frmDocumentTitle frm = new frmDocumentTitle(xField);
                        frm.EndWizard += new frmDocumentTitle.FormEventHandler(this.LayTieuDeTaiLieu);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                // Save reports whether the document was written; on success the form held in Tag
                // is refreshed.
                if (oDocument.Save() == true)
                {
                    MessageBox.Show(ReadResourceElement("SUCESS_MSG_01"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (this.Tag != null)
                    {
                        ((System.Windows.Forms.Form)this.Tag).Refresh();
                    }
                }
                else
                {
                    MessageBox.Show(ReadResourceElement("ERROR_MSG_02"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else//Nếu code không đúng thì xuất thông báo lỗi
            {
                // The failing control's field name selects its caption for the message, and the
                // control then gets focus.
                MessageBox.Show(string.Format(this.ReadResourceElement("ERROR_MSG_01"), ReadResourceElement(ctrl.Name)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ctrl.Focus();
            }
        }
        private void TTLT5506_cmdPrint_Click(object sender, System.EventArgs e)
        {

            // Print needs the main window in Tag; without it the click does nothing.
            frmMain frmParent = (frmMain)this.Tag;
            if (frmParent != null)
            {
                // The preview is built from the document after the controls are copied in; no
                // validation runs first.
                this.SetDataToDocument();
                frmPreviewDocument frmPreview = new frmPreviewDocument(oDocument);
                frmPreview.MdiParent = frmParent;
                frmPreview.Show();
            }
        }
        private void TTLT5506_cmdHelp_Click(object sender, EventArgs e)
        {
            // The help topic is "/Mau_" plus the type with dots turned into underscores: "1.4"
            // gives "/Mau_1_4.htm" inside the file found under the "HelpFile" location.
            string xHelpFile = new DataLocation.Location().Path("HelpFile");
            // Xử lý riêng lẻ các biểu mẫu
            Help.ShowHelp(this, xHelpFile, HelpNavigator.Topic, "/Mau_" + strDocumentType.Replace(".", "_") + ".htm");
            

        }
        private void TTLT5506_cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void TTLT5506_cmdDocMan_Click(object sender, EventArgs e)
        {
            // Opens the document list for the same type as another MDI child, only when the main
            // window is in Tag.
            frmMain frmParent = (frmMain)this.Tag;
            if (frmParent != null)
            {
                frmDocumentManagement frm = new frmDocumentManagement(strDocumentType);
                frm.MdiParent = frmParent;
                frm.Show();
            }
        }
        #endregion
        #region Xử lý chuyển đổi hình ảnh
        /// <summary>
        /// Lấy hình ảnh theo tên file truyền vào
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private Bitmap GetImage(string strFileName)
        {
            // File.Exists also gives false for a null or empty name, so those return null too.
            if (File.Exists(strFileName))
            {
                // The file is read fully into memory and the Bitmap is built from a MemoryStream,
                // so the file is closed right away. GDI+ needs the stream a Bitmap was made from
                // to stay open while the Bitmap lives, which is why ms is left open. A missing
                // file gives null.
                // The file is only read, so a read-only file or one another program holds open loads too.
                FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] byByte = new byte[(int)(fs.Length)];
                fs.Read(byByte, 0, (int)(fs.Length));
                fs.Close();
                MemoryStream ms = new MemoryStream(byByte);
                return new Bitmap(ms);
            }
            else
            {
                return null;
            }

        }
        #endregion
        /// <summary>
        /// Load combo từ maping
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="cbo"></param>
        /// <param name="oMap"></param>
        private void LoadComboBox(Object obj, System.Windows.Forms.ComboBox cbo, FieldMapping oMap)
        {
            // Items cannot be changed while DataSource is set, so it is cleared first. The list
            // then shows each object's FieldDes member and uses the same member as its value.
            cbo.DataSource = null;
            cbo.Items.Clear();
            cbo.DisplayMember = oMap.FieldDes;
            cbo.ValueMember = oMap.FieldDes;
            cbo.DataSource = obj;
            cbo.DataSource = obj;
        }
        /// <summary>
        /// Load maping vào combo
        /// </summary>
        /// <param name="oMap"></param>
        /// <param name="cbo"></param>
        private void LoadMappingCombo(FieldMapping oMap, System.Windows.Forms.ComboBox cbo)
        {
            // What the combo lists depends on the mapping's TableDes: codes for LoaiQuyetDinh,
            // Quyche, Chuong, QuyenHan and ChucVu, and names for ShortCharacter and Phamvi.
            // LoadMappingTxt looks entries up by the same kind of key. An unknown TableDes leaves
            // the combo empty.
            switch (oMap.TableDes)
            {
                case "LoaiQuyetDinh":
                    {
                        // Filtered by document type, as are Quyche, QuyenHan and ShortCharacter;
                        // the Chuong, ChucVu and Phamvi lists are not.
                        LoaiQuyetDinh[] objList = new LoaiQuyetDinh().LoaiQuyetDinhsbyList(strDocumentType).ToArray();
                        foreach (LoaiQuyetDinh o in objList)
                        {
                            cbo.Items.Add((o).Code);
                        }
                        break;
                    }

                case "Quyche":
                    {
                        ShortChar[] objList = new ShortChar().ShortCharsByDocType(strDocumentType).ToArray();
                        foreach (ShortChar o in objList)
                        {
                            cbo.Items.Add((o).Code);
                        }
                        break;
                    }
                case "Chuong":
                    {
                        Chuong[] objList = new Chuong().ChuongsbyList().ToArray();
                        foreach (Chuong o in objList)
                        {
                            cbo.Items.Add((o).Code);
                        }
                        break;
                    }
                case "QuyenHan":
                    {
                        QuyenHan[] objList = new QuyenHan().QuyenHansByList(strDocumentType).ToArray();
                        foreach (QuyenHan o in objList)
                        {
                            cbo.Items.Add((o).Code);
                        }
                        if (cbo.Items.Count > 0)
                        {
                            cbo.SelectedIndex = 0;
                        }
                        break;
                    }
                case "ChucVu":
                    {
                        ChucVu[] objList = new ChucVu().ChucVusbyList().ToArray();
                        foreach (ChucVu o in objList)
                        {
                            cbo.Items.Add((o).Code);
                        }
                        break;
                    }
                case "ShortCharacter":
                    {
                        ShortChar[] objList = new ShortChar().ShortCharsByDocType(strDocumentType).ToArray();
                        foreach (ShortChar o in objList)
                        {
                            cbo.Items.Add((o).Name);
                        }
                        break;
                    }
                case "Phamvi":
                    {
                        Phamvi[] objList = new Phamvi().PhamvisbyList().ToArray();
                        foreach (Phamvi o in objList)
                        {
                            cbo.Items.Add((o).Name);
                        }
                        break;
                    }
            }
            // When there are items, the first one is selected and its description loaded.
            if (cbo.Items.Count > 0)
            {
                cbo.SelectedIndex = 0;
                LoadMappingTxt(oMap, cbo);
            }
        }
        /// <summary>
        /// Load maping vào textbox
        /// </summary>
        /// <param name="oMap"></param>
        /// <param name="cbo"></param>
        private void LoadMappingTxt(FieldMapping oMap, System.Windows.Forms.ComboBox cbo)
        {
            // The description box is the group's "txtViewMap" + combo Name. The indexer gives null
            // when no such box exists, and each case checks for null before writing.
            System.Windows.Forms.Control txtTemp = cbo.Parent.Controls["txtViewMap" + cbo.Name];
            // Each case looks up the combo's Text and shows the Name found, except ShortCharacter,
            // which looks up by name and shows the Code.
            switch (oMap.TableDes)
            {
                case "LoaiQuyetDinh":
                    {
                        LoaiQuyetDinh o = new LoaiQuyetDinh().GetLoaiQuyetDinh(cbo.Text);
                        if (txtTemp != null)
                        {
                            txtTemp.Text = o.Name;
                        }
                        break;
                    }
                case "Quyche":
                    {
                        ShortChar o = new ShortChar().GetShortChar(cbo.Text);
                        {
                            if (txtTemp != null)
                            {
                                txtTemp.Text = o.Name;
                            }
                            break;
                        }
                    }
                case "Chuong":
                    {
                        Chuong o = new Chuong().GetChuong(cbo.Text);
                        {
                            if (txtTemp != null)
                            {
                                txtTemp.Text = o.Name;
                            }
                            break;
                        }
                    }
                case "QuyenHan":
                    {
                        QuyenHan o = new QuyenHan().GetQuyenHan(cbo.Text);
                        {
                            if (txtTemp != null)
                            {
                                txtTemp.Text = o.Name;
                            }
                            break;
                        }
                    }
                case "ChucVu":
                    {
                        ChucVu o = new ChucVu().GetChucVu(cbo.Text);
                        {
                            if (txtTemp != null)
                            {
                                txtTemp.Text = o.Name;
                            }
                            break;
                        }
                    }
                case "ShortCharacter":
                    {
                        // This combo lists names, so the lookup goes by name and the description
                        // box receives the code.
                        ShortChar o = new ShortChar().GetShortCharByName(cbo.Text);
                        {
                            if (txtTemp != null)
                            {
                                txtTemp.Text = o.Code;
                                // The code is also copied into the first TEN_TAT_VAN_BAN or
                                // TEN_TAT_CO_QUAN_MAU1 box of the group. That change runs
                                // TTLT5506_txt_TextChanged, which may store it in the document
                                // once loading is over.
                                System.Windows.Forms.GroupBox xContainer = (System.Windows.Forms.GroupBox)txtTemp.Parent;
                                foreach (System.Windows.Forms.Control c in xContainer.Controls)
                                {
                                    if ((c is System.Windows.Forms.TextBox) && (c.Name.Equals("TEN_TAT_VAN_BAN")))
                                    {
                                        System.Windows.Forms.TextBox xText = (System.Windows.Forms.TextBox)c;
                                        xText.Text = o.Code;
                                        break;
                                    }
                                    else if ((c is System.Windows.Forms.TextBox) && (c.Name.Equals("TEN_TAT_CO_QUAN_MAU1")))
                                    {
                                        System.Windows.Forms.TextBox xText = (System.Windows.Forms.TextBox)c;
                                        xText.Text = o.Code;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }

                case "Phamvi":
                    {
                        // The combo lists names, so the entry is found by its name.
                        Phamvi o = new Phamvi().PhamvisbyList().Find(delegate(Phamvi p) { return p.Name.Equals(cbo.Text); });
                        {
                            if (txtTemp != null)
                            {
                                txtTemp.Text = o.Name;
                            }
                            break;
                        }
                    }
            }
        }
        /// <summary>
        /// Lấy tiêu đề tài liệu trả về từ frmDocumentTitle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LayTieuDeTaiLieu(System.Object sender, FormEventArgs e)
        {
            // The dialog hands back its parameter; here it is only cast to schema.Field, and the
            // cast throws if it is of another type.
            schema.Field xField = (schema.Field)e.WinParameter.GetPara();
        }
        /// <summary>
        /// Sau khi trả kết quả về từ form danh mục nơi đến, lấy danh sách nơi đến trả về đổ vào các control tương ứng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LayDanhSachNoiDen(System.Object sender, FormEventArgs e)
        {
            // The document returned by the frmDanhMucNoiDen dialog.
            Document.Business.Document xDocument = (Document.Business.Document)e.WinParameter.GetPara();
            // The panel must hold a NOI_DEN group, as the casts below need it.
            System.Windows.Forms.Control grpReceiver = this.TTLT5506_MainPanel.Controls["NOI_DEN"];
            // Rebuilds the NOI_DEN navigator from the row count of the document returned by the
            // list dialog, with the same "0/0", "1/1" and "j/n" rules as FillDataToControls.
            int count = xDocument.BiblioDatas.Fields.MaxRowIndex(grpReceiver.Name);

            ComboBox comboCount = new ComboBox();
            // Tìm ComboBox hiển thị số bản ghi
            foreach (System.Windows.Forms.Control o in ((System.Windows.Forms.GroupBox)grpReceiver).Controls)
            {
                if ((o is System.Windows.Forms.ComboBox) && (o.Name.Length > 8) && (o.Name.Substring(0, 8) == "cboCount"))
                {
                    comboCount = ((System.Windows.Forms.ComboBox)o);
                }
            }
            //gán lại giá trị lên count record
            foreach (System.Windows.Forms.Control o in ((System.Windows.Forms.GroupBox)grpReceiver).Controls)
            {
                if (o is System.Windows.Forms.ComboBox)
                //Nếu là điều khiển hiển thị num records/ tổng số records
                {
                    // Setting the navigator's SelectedIndex below runs TTLT5506_cboGroup_Click,
                    // which sets the group's Tag to 1 and redraws the group from oDocument through
                    // ShowRecord.
                    if ((comboCount.Name.Equals(o.Name) == true))
                    {
                        ((System.Windows.Forms.ComboBox)o).Items.Clear();
                        // The "0/0" test below reads record 1 of this form's oDocument, not of the
                        // returned document.
                        if (count == 1)
                        {
                            ((System.Windows.Forms.ComboBox)o).Items.Add("0/0");
                            ArrayList xRecordFields = oDocument.BiblioDatas.Fields.GetFields(grpReceiver.Name, 1);
                            for (int fIndex = 0; fIndex <= xRecordFields.Count - 1; fIndex++)
                            {
                                schema.Field xRecordField = (schema.Field)xRecordFields[fIndex];
                                if ((xRecordField.Value.Equals(string.Empty) == false) && (xRecordField.Value.Equals(xRecordField.DefaultValue) == false) && (((System.Windows.Forms.ComboBox)o).Items[0].ToString().Equals("0/0") == true))
                                {
                                    ((System.Windows.Forms.ComboBox)o).Items.Clear();
                                    ((System.Windows.Forms.ComboBox)o).Items.Add("1/1");
                                }
                            }
                        }
                        else
                        {
                            int j;
                            for (j = 1; j <= count; j++)
                            {
                                ((System.Windows.Forms.ComboBox)o).Items.Add(j.ToString() + "/" + count.ToString());
                            }
                        }
                        ((System.Windows.Forms.ComboBox)o).SelectedIndex = 0;
                    }
                    else
                    {
                        // Mapped combos take record 1's value from the returned document and
                        // reload their description.
                        if (((System.Windows.Forms.ComboBox)o).Items.Count > 0)
                        {
                            ((System.Windows.Forms.ComboBox)o).SelectedIndex = 0;
                            FieldMapping oMap = new FieldMapping(o.Name, grpReceiver.Name);
                            if (oMap.FieldDes.Equals(string.Empty) == false)
                            {
                                schema.Field xField = xDocument.BiblioDatas.Fields.GetField(o.Name, grpReceiver.Name, 1);
                                if (xField.Value != null)
                                {
                                    ((System.Windows.Forms.ComboBox)o).SelectedIndex = ((System.Windows.Forms.ComboBox)o).Items.IndexOf(xField.Value);
                                    LoadMappingTxt(oMap, (System.Windows.Forms.ComboBox)o);
                                }
                            }
                        }
                    }
                }
            }
        }
        private void TTLT5506_cmdWord_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                //Khởi tạo ốbject đối tượng và gán vào document
                DocumentWordTemplate oDoc;
                DataLocation.Location oPath = new DataLocation.Location();
                // The Word template is "<DocumentTemplate folder>/Document-<type>.doc", e.g.
                // "Document-1.4.doc" for type "1.4". After Transform, the generated file is opened
                // through the shell's file association. A failure is shown, and the cursor is
                // restored.
                string wordTemplatePath = oPath.Path("DocumentTemplate");
                //Đến thư mục chứa biểu mẫu mặc định
                wordTemplatePath = wordTemplatePath + "/" + "Document-" + oDocument.DocumentType + ".doc";
                // The template and the document go to DocumentWordTemplate; Transform writes the
                // output file, whose path WordFile then gives.
                oDoc = new DocumentWordTemplate(oDocument, wordTemplatePath);
                oDoc.Transform();
                System.Diagnostics.ProcessStartInfo oInfo = new ProcessStartInfo();
                oInfo.FileName = oDoc.WordFile.ToString();
                Process.Start(oInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as Save, but ends with SaveAs. The button is disabled when the form was built
        /// from a type alone.
        /// </summary>
        private void TTLT5506_cmdSaveAs_Click(object sender, EventArgs e)
        {
            //đồ dữ liệu vào hệ thống
            SetDataToDocument();
            //Khởi tạo một Control
            System.Windows.Forms.Control ctrl = new System.Windows.Forms.Control();
            //Nếu code đúng thì tiến hành lưu tài liệu lại
            if (HasInvalidControl(out ctrl) == false)
            {
                {
                    schema.Field xField = oDocument.BiblioDatas.Fields.GetField("TEN_TAI_LIEU");
                    if (xField != null)
                    {
                        frmDocumentTitle frm = new frmDocumentTitle(xField);
                        frm.EndWizard += new frmDocumentTitle.FormEventHandler(this.LayTieuDeTaiLieu);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                // SaveAs reports success like Save; the same messages follow.
                if (oDocument.SaveAs() == true)
                {
                    MessageBox.Show(ReadResourceElement("SUCESS_MSG_01"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (this.Tag != null)
                    {
                        ((System.Windows.Forms.Form)this.Tag).Refresh();
                    }
                }
                else
                {
                    MessageBox.Show(ReadResourceElement("ERROR_MSG_02"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else//Nếu code không đúng thì xuất thông báo lỗi
            {
                MessageBox.Show(string.Format(this.ReadResourceElement("ERROR_MSG_01"), ReadResourceElement(ctrl.Name)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ctrl.Focus();
            }
        }
        /// <summary>
        /// The body is empty, so closing is never cancelled here and nothing is stored on the way
        /// out.
        /// </summary>
        private void frmDataEntry_FormClosing(object sender, FormClosingEventArgs e)
        {

           
        }
    }
}
