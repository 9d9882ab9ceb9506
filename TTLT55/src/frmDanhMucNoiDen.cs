/*
 * Lists destination records from Noiden, lets the user add, edit and delete them, and picks which
 * ones are attached to the document as NOI_DEN fields. LoadData binds the grid and ticks rows
 * whose hidden code column matches a field value. The Chọn button rewrites those fields from the
 * ticked rows and raises EndWizard with the document. The toolbar moves between a browsing state
 * (New, Edit, Del enabled) and an editing state (Save, Cancel enabled). Whether txtCode is enabled
 * tells Save to insert or to update. Grid cells are 0 = tick box, 1 = name, 2 = code.
 */
using System;
using System.Windows.Forms;

namespace TTLT55
{
    public partial class frmDanhMucNoiDen : Form
    {
        public delegate void FormEventHandler(object sender, TTLT55.Utils.FormEventArgs e);

        /// <summary>
        /// This static field hides System.Windows.Forms.MessageBox inside the class, so every Show
        /// call here goes to the WinFormsUI box, which returns the pressed button's name as a
        /// string.
        /// </summary>
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();

        /// <summary>
        /// The document whose BiblioDatas NOI_DEN fields are read when loading and rewritten by the
        /// Chọn button.
        /// </summary>
        private Document.Business.Document objDocument;

        /// <summary>
        /// Raised only by the Chọn button, with a null sender and a Parameter that wraps
        /// objDocument.
        /// </summary>
        public event FormEventHandler EndWizard;

        public frmDanhMucNoiDen(Document.Business.Document objDocument)
        {
            InitializeComponent();
            this.objDocument = objDocument;
        }

        private void LoadData()
        {
            // Rebinding clears every tick box, so the loop below re-ticks them from the document;
            // Edit and Delete are enabled here only when at least one row exists.
            grvNoiDen.DataSource = new Document.Business.Noiden().Noidens();
            if (grvNoiDen.RowCount > 0)
            {
                TTLT5508_cmdEdit.Enabled = true;
                TTLT5508_cmdDel.Enabled = true;
            }
            foreach (schema.Field field in objDocument.BiblioDatas.Fields.GetFields("NOI_DEN"))
            {
                for (int i = 0; i <= grvNoiDen.RowCount - 1; i++)
                {
                    // Matches on the hidden code column, so a row is ticked when its code equals
                    // any NOI_DEN field value, whatever the displayed name.
                    if (grvNoiDen.Rows[i].Cells[2].Value.ToString().Equals(field.Value))
                    {
                        grvNoiDen.Rows[i].Cells[0].Value = true;
                    }
                }
            }
        }

        private void frmDanhMucNoiDen_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void TTLT5504_cmdExit_Click(object sender, EventArgs e)
        {
            Close();
            base.Dispose();
        }

        protected void OnEndWizardFormClosing(TTLT55.Utils.Parameter wizParam)
        {
            // Copying the delegate to a local first means a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            FormEventHandler handler = EndWizard;
            if (handler != null)
            {
                handler(null, new TTLT55.Utils.FormEventArgs(wizParam));
            }
        }

        private void TTLT5504_cmdGhi_Click(object sender, EventArgs e)
        {
            // Commits a tick box that is still in edit mode, so the user's last click counts in
            // Cells[0] below.
            grvNoiDen.EndEdit();
            foreach (schema.Field field in objDocument.BiblioDatas.Fields.GetFields("NOI_DEN"))
            {
                for (int i = 0; i <= grvNoiDen.RowCount - 1; i++)
                {
                    // Drops the NOI_DEN fields whose value is a code in the grid, plus empty ones;
                    // fields with codes that are not in the grid stay, and ticked rows are added
                    // back below.
                    if (grvNoiDen.Rows[i].Cells[2].Value.ToString().Equals(field.Value) || field.Value == "")
                    {
                        objDocument.BiblioDatas.Fields.Remove(field);
                    }
                }
            }
            foreach (DataGridViewRow row in grvNoiDen.Rows)
            {
                // A cell may hold null (never touched), a bool (user click) or the string
                // "True"/"False" (select-all box); parsing its ToString accepts both non-null
                // forms.
                if (row.Index >= 0 && row.Cells[0].Value != null && bool.Parse(row.Cells[0].Value.ToString()))
                {
                    schema.Field field = new schema.Field();
                    // Each ticked row becomes a TEN_NOI_DEN field whose value is the row's code,
                    // not its displayed name; LoadData matches on that code.
                    field.MaxOccurs = 50m;
                    field.TableName = "NOI_DEN";
                    field.Name = "TEN_NOI_DEN";
                    field.Value = row.Cells[2].Value.ToString();
                    objDocument.BiblioDatas.Fields.Add(field);
                }
            }
            TTLT55.Utils.Parameter parameter = new TTLT55.Utils.Parameter();
            parameter.SetPara(objDocument);
            OnEndWizardFormClosing(parameter);
        }

        private void TTLT5504_cmdHelp_Click(object sender, EventArgs e)
        {
            string helpFile = new DataLocation.Location().Path("HelpFile");
            Help.ShowHelp(this, helpFile);
        }

        private void chkChonTatCa_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in grvNoiDen.Rows)
            {
                if (row.Index >= 0)
                {
                    // Writes the string "True"/"False" rather than a bool; the Chọn handler parses
                    // through ToString, so either form works.
                    row.Cells[0].Value = chkChonTatCa.Checked.ToString();
                }
            }
        }

        private void grvNoiDen_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the selected row's code and name into the edit boxes and locks the code box,
            // whatever the toolbar state.
            if (grvNoiDen.SelectedRows.Count > 0)
            {
                txtCode.Text = grvNoiDen.SelectedRows[0].Cells[2].Value.ToString();
                txtName.Text = grvNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                txtCode.Enabled = false;
            }
        }

        private void grvNoiDen_SelectionChanged(object sender, EventArgs e)
        {
            if (grvNoiDen.SelectedRows.Count > 0)
            {
                txtCode.Text = grvNoiDen.SelectedRows[0].Cells[2].Value.ToString();
                txtName.Text = grvNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                txtCode.Enabled = false;
            }
        }

        private void TTLT5508_cmdNew_Click(object sender, EventArgs e)
        {
            // Clearing and enabling the code box is what makes the next Save take the insert path
            // with its duplicate check.
            txtCode.Text = "";
            txtCode.Enabled = true;
            txtName.Text = "";
            TTLT5508_cmdNew.Enabled = false;
            TTLT5508_cmdEdit.Enabled = false;
            TTLT5508_cmdDel.Enabled = false;
            TTLT5508_cmdSave.Enabled = true;
            TTLT5508_cmdCancel.Enabled = true;
            txtCode.Focus();
        }

        private void TTLT5508_cmdEdit_Click(object sender, EventArgs e)
        {
            TTLT5508_cmdNew.Enabled = false;
            TTLT5508_cmdEdit.Enabled = false;
            TTLT5508_cmdDel.Enabled = false;
            TTLT5508_cmdSave.Enabled = true;
            TTLT5508_cmdCancel.Enabled = true;
            txtCode.Focus();
            // The code stays locked while editing, so Save takes the update path and skips the
            // duplicate check.
            txtCode.Enabled = false;
        }

        private void TTLT5508_cmdDel_Click(object sender, EventArgs e)
        {
            if (grvNoiDen.SelectedRows.Count <= 0)
            {
                return;
            }
            DataGridViewRow selectedRow = grvNoiDen.SelectedRows[0];
            // Only the returned string "Yes" goes ahead with the delete.
            if (MessageBox.Show("Bạn có chắc chắn xóa nơi đến đã chọn?", this.Text, WinFormsUI.MessageBox.MessageBoxButtons.YesNo, WinFormsUI.MessageBox.MessageBoxIcon.Question) == "Yes")
            {
                Document.Business.Noiden noiden = new Document.Business.Noiden();
                // Deletes by the row's code; the grid reloads only when Delete reports success.
                if (noiden.Delete(selectedRow.Cells[2].Value.ToString()))
                {
                    LoadData();
                }
            }
        }

        private void TTLT5508_cmdSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                MessageBox.Show("Chưa nhập mã nơi đến", "Thông báo", WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                txtCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show("Chưa nhập tên nơi đến", "Thông báo", WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                txtName.Focus();
                return;
            }
            Document.Business.Noiden noiden = new Document.Business.Noiden();
            // An enabled code box means New was pressed. If GetNoiden returns a record with a
            // non-empty Code, for example an existing code "HN" typed again, the code is already
            // taken and the save is refused.
            if (txtCode.Enabled)
            {
                noiden = noiden.GetNoiden(txtCode.Text);
                if (noiden.Code != "")
                {
                    MessageBox.Show("Đã tồn tại nơi đến", "Thông báo", WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
            }
            // On the edit path this is the fresh instance created above; on the insert path it is
            // the lookup result.
            if (noiden != null)
            {
                noiden.Save(txtCode.Text.Trim(), txtName.Text.Trim());
                TTLT5508_cmdNew.Enabled = true;
                TTLT5508_cmdEdit.Enabled = true;
                TTLT5508_cmdDel.Enabled = true;
                TTLT5508_cmdSave.Enabled = false;
                TTLT5508_cmdCancel.Enabled = false;
                // Refills the edit boxes from the selected row before LoadData rebinds the grid.
                if (grvNoiDen.SelectedRows.Count > 0)
                {
                    txtCode.Text = grvNoiDen.SelectedRows[0].Cells[2].Value.ToString();
                    txtName.Text = grvNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                    txtCode.Enabled = false;
                }
                LoadData();
            }
        }

        private void TTLT5508_cmdCancel_Click(object sender, EventArgs e)
        {
            // Returns to the browsing state without saving, and puts the selected row's values
            // back over any typed text.
            TTLT5508_cmdNew.Enabled = true;
            TTLT5508_cmdEdit.Enabled = true;
            TTLT5508_cmdDel.Enabled = true;
            TTLT5508_cmdSave.Enabled = false;
            TTLT5508_cmdCancel.Enabled = false;
            if (grvNoiDen.SelectedRows.Count > 0)
            {
                txtCode.Text = grvNoiDen.SelectedRows[0].Cells[2].Value.ToString();
                txtName.Text = grvNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                txtCode.Enabled = false;
            }
        }
    }
}
