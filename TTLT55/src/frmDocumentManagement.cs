using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Document.Business;
using schema;
using DataLocation;
using WinFormsUI.MessageBox;

namespace TTLT55
{
    /// <summary>
    /// This class contains elements (i.e. functions, procedures)  to manage documents.
    /// </summary>
    public partial class frmDocumentManagement : Language.Language
    {
        // strDocumentTypeID: SHOW DOCUMENT TYPE
        private string strDocumentTypeID = string.Empty;

        /// <summary>
        ///    Method Name      : frmDocumentManagement
        ///    Description      : Construct a frmDocumentManagement instance.
        /// </summary>
        public frmDocumentManagement()
        {
            InitializeComponent();
            GenerateDataGrid(strDocumentTypeID);
        }

        /// <summary>
        ///    Method Name      : frmDocumentManagement
        ///    Description      : Construct a frmDocumentManagement instance.
        ///    Input Parameters : strDocumentTypeID - Document type
        /// </summary>
        /// <param name="strDocumentTypeID">Document type</param>

        public frmDocumentManagement(string strDocumentTypeID)
        {
            InitializeComponent();
            // Load, Refresh and the button handlers read this field, so it is set before anything
            // else uses it.
            this.strDocumentTypeID = strDocumentTypeID;
            GenerateDataGrid(strDocumentTypeID);
        }
        
        /// <summary>
        ///    Method Name      : Refresh
        ///    Description      : Refresh screen
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // Any call to Refresh also reloads the rows from storage. The columns are kept as they
            // are.
            ViewDocument(this.strDocumentTypeID);
        }


        /// <summary>
        ///    Method Name      : GenerateDataGrid
        ///    Description      : Generate data grid filter by document type
        ///    Input Parameters : strDocumentType - Document type ID
        /// </summary>
        /// <param name="strDocumentType">Document type ID</param>
        private void GenerateDataGrid(string strDocumentType)
        {
            // Clearing the columns lets this method rebuild the grid for a type without keeping
            // columns from an earlier build.
            this.TTLT5505_grdDocuments.Columns.Clear();
            // With AutoGenerateColumns off, only the columns added below appear.
            this.TTLT5505_grdDocuments.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn clmDocumentID = new DataGridViewTextBoxColumn();
            clmDocumentID.DataPropertyName = "DocumentID";
            clmDocumentID.Name = "DocumentID";
            clmDocumentID.Visible = false;
            TTLT5505_grdDocuments.Columns.Add(clmDocumentID);

            DataGridViewCheckBoxColumn clmCheck = new DataGridViewCheckBoxColumn();
            clmCheck.DataPropertyName = "Select";
            clmCheck.Name = "Select";
            clmCheck.HeaderText = ReadResourceElement("Select");
            clmCheck.Width = 50;
            clmCheck.Visible = true;
            TTLT5505_grdDocuments.Columns.Add(clmCheck);

            Template template = new Template(strDocumentType);
            // Only the first table of the template's field list is shown as grid columns.
            string TableName = template.FieldList.TableName(0);
            foreach (Field fld in template.FieldList.GetFields(TableName))
            {
                DataGridViewTextBoxColumn clmFld = new DataGridViewTextBoxColumn();
                clmFld.ReadOnly=true;
                clmFld.DataPropertyName = fld.Name;
                clmFld.Name = fld.Name;
                clmFld.HeaderText = ReadResourceElement(fld.Name);
                TTLT5505_grdDocuments.Columns.Add(clmFld);
            }
            ViewDocument(strDocumentType);
        }

        /// <summary>
        ///    Method Name      : ViewDocument
        ///    Description      : View document in data grid
        ///    Input Parameters : strDocumentType - Document type
        /// </summary>
        /// <param name="strDocumentType">Document type</param>
        private void ViewDocument(string strDocumentType)
        {
            try
            {
                DataTable dtDocument = new DataTable();
                dtDocument.Columns.Add(new DataColumn("DocumentID", System.Type.GetType("System.String")));
                dtDocument.Columns.Add(new DataColumn("Select", System.Type.GetType("System.Boolean")));

                Template template = new Template(strDocumentType);
                // The field list must match GenerateDataGrid, which reads the same first table of
                // the same template.
                string TableName = template.FieldList.TableName(0);
                foreach (Field fld in template.FieldList.GetFields(TableName))
                {
                    DataColumn clm = new DataColumn(fld.Name, System.Type.GetType("System.String"));
                    dtDocument.Columns.Add(clm);
                }


                Configuration cfg = new Configuration();
                // Only documents of the configured current year are listed.
                Documents documents = new Documents(cfg.CurrentYear, strDocumentType);
                Document.Business.Document[] docArray = documents.GetDocuments();
                // Old rows are cleared first, so reloading replaces the list instead of appending
                // to it.
                this.TTLT5505_grdDocuments.Rows.Clear();
                this.TTLT5505_grdDocuments.AutoGenerateColumns = false;

                DataRow drDoc;
                foreach (Document.Business.Document document in docArray)
                {
                    drDoc = dtDocument.NewRow();
                    drDoc["DocumentID"] = document.DocumentID;
                    drDoc["Select"] = false;

                    foreach (Field fld in document.BiblioDatas.Fields.GetFields(TableName))
                    {
                        // Midnight time parts are stripped from time fields, so "1/5/2014 12:00:00
                        // AM" shows as "1/5/2014". The " 0:00:00" case covers the 24-hour form of
                        // the same value; its space keeps 10:00:00 and 20:00:00 whole.
                        if (fld.Type == FieldType.DATE)
                            drDoc[fld.Name] = fld.Value.Replace("12:00:00 AM", "").Replace(" 0:00:00", "").Trim();
                        else
                            drDoc[fld.Name] = fld.Value;
                    }
                    dtDocument.Rows.Add(drDoc);
                    // Rows are copied by position from ItemArray, so the DataTable must list its
                    // columns in the same order the grid was built: DocumentID, Select, then the
                    // fields of the template's first table in GenerateDataGrid's order. Changing
                    // the column order in either method misaligns every cell.
                    TTLT5505_grdDocuments.Rows.Add(drDoc.ItemArray);
                }
                // Mono sizes the AllCells columns on Rows.Clear but not on Rows.Add, so a reload
                // left them header-wide with the titles cut: they are sized to the new rows here.
                TTLT5505_grdDocuments.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                TTLT5505_grdDocuments.Sort(TTLT5505_grdDocuments.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                // Open, Delete and Print are enabled only when at least one row exists. The first
                // row is selected so that handlers reading SelectedRows[0] find a row.
                if (TTLT5505_grdDocuments.RowCount >= 1)
                {
                    TTLT5505_cmdOpen.Enabled = true;
                    TTLT5505_cmdDel.Enabled = true;
                    TTLT5505_cmdPrint.Enabled = true;
                    TTLT5505_grdDocuments.Rows[0].Selected = true;
                }
                else
                {
                    TTLT5505_cmdOpen.Enabled = false;
                    TTLT5505_cmdDel.Enabled = false;
                    TTLT5505_cmdPrint.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
            }
        }

        private string[] GetCheckedDocuments()
        {
            // EndEdit commits a checkbox the user has just clicked, so it counts even while its
            // cell is still in edit mode.
            TTLT5505_grdDocuments.EndEdit();
            List<string> result = new List<string>(0);
            foreach (DataGridViewRow row in this.TTLT5505_grdDocuments.Rows)
            {
                // Every loaded row starts with Select set to false, so the cell always holds a
                // value that bool.Parse accepts.
                if (row.Index >=0 && bool.Parse(row.Cells["Select"].Value.ToString()))
                {
                    result.Add(row.Cells["DocumentID"].Value.ToString());
                }
            }
            return result.ToArray();
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdDataEntry_Click
        ///    Description      : When user click on 'Create' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdDataEntry_Click(object sender, EventArgs e)
        {
            frmDataEntry frm = new frmDataEntry(strDocumentTypeID);
            // Tag passes the hosting parent form to the data-entry form.
            frm.Tag = this.ParentForm;
            frm.ShowDocument();
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdOpen_Click
        ///    Description      : When user click on 'Open' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdOpen_Click(object sender, EventArgs e)
        {
            if (TTLT5505_grdDocuments.SelectedRows.Count > 0)
            {
                string docID = TTLT5505_grdDocuments.SelectedRows[0].Cells["DocumentID"].Value.ToString();
                frmDataEntry frm = new frmDataEntry(strDocumentTypeID, docID);
                frm.Tag = this.ParentForm;
                frm.ShowDocument();
            }
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdPrint_Click
        ///    Description      : When user click on 'Print' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdPrint_Click(object sender, EventArgs e)
        {
            // The preview opens as an MDI child of the main form. If the form has no parent,
            // nothing opens.
            frmMain parentForm = (frmMain)this.ParentForm;
            // The Print button is enabled once ViewDocument has loaded rows and selected the first
            // one, but the user can leave no row selected.
            if (parentForm != null && TTLT5505_grdDocuments.SelectedRows.Count > 0)
            {
                string docID = TTLT5505_grdDocuments.SelectedRows[0].Cells["DocumentID"].Value.ToString();

                Document.Business.Document doc = new Document.Business.Document(strDocumentTypeID, docID);

                frmPreviewDocument frm = new frmPreviewDocument(doc);
                frm.MdiParent = parentForm;
                frm.Show();
            }
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdDel_Click
        ///    Description      : When user click on 'Del' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdDel_Click(object sender, EventArgs e)
        {
            // The delete acts on checked rows, not on the selected row. The question is only asked
            // when at least one box is checked. This message box returns a string, so the answer
            // is compared with the text of DialogResult.Yes.
            // Mono's ShowDialog disables this form and its OnEnabledChanged calls Refresh, which
            // reloads the rows and clears the ticks: so the checked IDs are read before the dialog.
            string[] checkedDocuments = this.GetCheckedDocuments();
            if (checkedDocuments.Length > 0 &&
                MessageBox.Show(ReadResourceElement("QUES_MSG_01"), this.Text, 
                    WinFormsUI.MessageBox.MessageBoxButtons.YesNo, WinFormsUI.MessageBox.MessageBoxIcon.Question) == DialogResult.Yes.ToString())
            {
                // Each document is loaded by type and ID, then deleted.
                foreach (string docID in checkedDocuments)
                {
                    Document.Business.Document doc = new Document.Business.Document(strDocumentTypeID, docID);
                    doc.Delete();
                }

                // The list is reloaded so deleted rows disappear and the button states are
                // updated.
                ViewDocument(strDocumentTypeID);
            }
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdHelp_Click
        ///    Description      : When user click on 'Help' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdHelp_Click(object sender, EventArgs e)
        {
            Location location = new Location();
            string helpFile = location.Path("HelpFile");
            Help.ShowHelp(this, helpFile); 
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdExit_Click
        ///    Description      : When user click on 'Exit' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///    Method Name      : frmDocumentManagement_Load
        ///    Description      : When screen loaded, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void frmDocumentManagement_Load(object sender, EventArgs e)
        {
            DocumentType docType = new DocumentType();
            docType = docType.GetDocumentType(strDocumentTypeID);
            // The title replaces the designer text with the document type's code and name.
            this.Text = docType.Code + " " + docType.Name;
        }

        /// <summary>
        ///    Method Name      : TTLT5505_grdDocuments_DoubleClick
        ///    Description      : When user click on a document in list, this method will be execute to edit it
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_grdDocuments_DoubleClick(object sender, EventArgs e)
        {
            if (TTLT5505_grdDocuments.SelectedRows.Count > 0)
            {
                string docID = TTLT5505_grdDocuments.SelectedRows[0].Cells["DocumentID"].Value.ToString();
                frmDataEntry frm = new frmDataEntry(strDocumentTypeID, docID);
                frm.Tag = this.ParentForm;
                frm.ShowDocument();
            }
        }

        /// <summary>
        ///    Method Name      : TTLT5505_cmdRefesh_Click
        ///    Description      : When user click on 'Refresh' button, this method will be execute
        ///    Input Parameters : object sender, EventArgs e
        /// </summary>
        private void TTLT5505_cmdRefesh_Click(object sender, EventArgs e)
        {
            // This reloads rows only; the columns built for the type are kept.
            ViewDocument(strDocumentTypeID);
        }

        /// <summary>
        ///    Method Name      : cmdWord_Click
        ///    Description      : When user click on 'Word' button, this method will be execute
        /// </summary>
        private void TTLT5505_cmdWord_Click(object sender, EventArgs e)
        {
            if (this.TTLT5505_grdDocuments.SelectedRows.Count > 0)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    DocumentWordTemplate wordTemplate;
                    string docID = TTLT5505_grdDocuments.SelectedRows[0].Cells["DocumentID"].Value.ToString();

                    Document.Business.Document doc = new Document.Business.Document(strDocumentTypeID, docID);

                    Location loc = new Location();
                    string templateFileLocation = loc.Path("DocumentTemplate");
                    // The template file name is built from the document's type. For example, type
                    // "05" gives "<DocumentTemplate path>/Document-05.doc".
                    templateFileLocation = templateFileLocation + "/Document-" + doc.DocumentType + ".doc";

                    wordTemplate = new DocumentWordTemplate(doc, templateFileLocation);
                    wordTemplate.Transform();

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = wordTemplate.WordFile.ToString();
                    // A bare file name is opened through the shell, so the file opens in the
                    // application associated with its extension.
                    Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                }
                finally
                {
                    // The wait cursor is reset here, even if the transform or the launch throws.
                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
