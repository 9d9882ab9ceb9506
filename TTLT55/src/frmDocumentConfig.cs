/*
 * Shows document-format items in a grid bound to DocumentConfig records and edits one item at a
 * time. Selecting or clicking a row runs LoadText, which fetches the record by the code in the
 * row's first cell and copies its fields into the editor controls above the grid. Saving writes
 * the editor back through DocumentConfig.Save, then keeps the sizes of related items in step for
 * codes "1" and "2", rebinds the grid and reselects the saved row. The help button opens a file
 * whose path comes from Location under the key "HelpFile".
 */
using System;
using System.Windows.Forms;
using Document.Business;
using DataLocation;


namespace TTLT55
{
    public partial class frmDocumentConfig : Form
    {
        public frmDocumentConfig()
        {
            InitializeComponent();
        }

        private void frmDocumentConfig_Load(object sender, EventArgs e)
        {
            // Index 0 picks the first designer item in each list, for example "11" for size and
            // the first entry for type and style.
            cboCoChu.SelectedIndex = 0;
            cboLoaiChu.SelectedIndex = 0;
            cboKieuChu.SelectedIndex = 0;
            // Loaded after the defaults, so the selected row's values stay in the editor.
            LoadData();
        }

        private void LoadData()
        {
            // With generation off, only the four designer columns appear, and each is filled
            // through its DataPropertyName: ItemCode, ItemName, Bold and CharacterSize.
            TTLT5503_grdCharacterConfig.AutoGenerateColumns = false;
            DocumentConfig doc = new DocumentConfig();
            TTLT5503_grdCharacterConfig.DataSource = doc.DocumentConfigs();
        }

        private void LoadText()
        {
            // Nothing is selected when the grid is empty or while it is rebinding, and in that
            // case the editor keeps its current values.
            if (TTLT5503_grdCharacterConfig.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = TTLT5503_grdCharacterConfig.SelectedRows[0];
            DocumentConfig doc = new DocumentConfig();
            // Cell 0 is the ItemCode column, whose value is the key passed to GetDocumentConfig.
            doc = doc.GetDocumentConfig(row.Cells[0].Value.ToString());

            // The size list is rebuilt from the dash-separated SizeRange. For example, "13-14"
            // yields two items, while "13", which has no dash, yields one.
            cboCoChu.Items.Clear();
            foreach (string size in doc.SizeRange.Split('-'))
            {
                cboCoChu.Items.Add(size);
            }
            if (cboCoChu.Items.Count > 0)
            {
                cboCoChu.SelectedIndex = 0;
            }

            txtMaChitiet.Text = doc.ItemCode;
            txtTenChitiet.Text = doc.ItemName;

            // CharacterType and CharacterStyle are used directly as list indexes, so they must
            // fall within the designer items: 0 to 1 for type and 0 to 2 for style.
            cboLoaiChu.SelectedIndex = doc.CharacterType;
            cboCoChu.Text = doc.CharacterSize.ToString();
            cboKieuChu.SelectedIndex = doc.CharacterStyle;
            chkBold.Checked = doc.Bold;
            // Every branch disables type, bold and style. Size stays editable only when the range
            // holds more than one value, so "13-14" enables it and "13" does not.
            switch (doc.ItemCode)
            {

                case "1"://Loại VB
                    if (doc.SizeRange.Split('-').Length == 1)
                    {
                        cboCoChu.Enabled = false;
                    }
                    else
                    {
                        cboCoChu.Enabled = true;
                    }
                    cboLoaiChu.Enabled = false;
                    chkBold.Enabled = false;
                    cboKieuChu.Enabled = false;
                    break;
                case "2"://Quốc hiệu
                    if (doc.SizeRange.Split('-').Length == 1)
                    {
                        cboCoChu.Enabled = false;
                    }
                    else
                    {
                        cboCoChu.Enabled = true;
                    }
                    cboLoaiChu.Enabled = false;
                    chkBold.Enabled = false;
                    cboKieuChu.Enabled = false;
                    break;
                case "3"://Tiêu ngữ
                    if (doc.SizeRange.Split('-').Length == 1)
                    {
                        cboCoChu.Enabled = false;
                    }
                    else
                    {
                        cboCoChu.Enabled = true;
                    }
                    cboLoaiChu.Enabled = false;
                    chkBold.Enabled = false;
                    cboKieuChu.Enabled = false;
                    break;
                case "4"://Địa danh, thời gian
                    if (doc.SizeRange.Split('-').Length == 1)
                    {
                        cboCoChu.Enabled = false;
                    }
                    else
                    {
                        cboCoChu.Enabled = true;
                    }
                    cboLoaiChu.Enabled = false;
                    chkBold.Enabled = false;
                    cboKieuChu.Enabled = false;
                    break;
                default:
                    if (doc.SizeRange.Split('-').Length == 1)
                    {
                        cboCoChu.Enabled = false;
                    }
                    else
                    {
                        cboCoChu.Enabled = true;
                    }
                    cboLoaiChu.Enabled = false;
                    chkBold.Enabled = false;
                    cboKieuChu.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Clicking a row that is already selected raises no SelectionChanged, so this handler
        /// reloads the editor in that case as well.
        /// </summary>
        private void TTLT5503_grdCharacterConfig_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            LoadText();
        }

        private void TTLT5503_grdCharacterConfig_SelectionChanged(object sender, EventArgs e)
        {
            LoadText();
        }

        private void TTLT5504_cmdSave_Click(object sender, EventArgs e)
        {
            DocumentConfig doc = new DocumentConfig();
            doc.ItemCode = txtMaChitiet.Text;
            doc.ItemName = txtTenChitiet.Text;
            doc.CharacterType = cboLoaiChu.SelectedIndex;
            // The combo is a drop-down list filled from SizeRange, so its text is one of those
            // size values.
            doc.CharacterSize = int.Parse(cboCoChu.Text);
            doc.CharacterStyle = cboKieuChu.SelectedIndex;
            doc.Bold = chkBold.Checked;

            // Linked sizes are written only after the main save returns true. For example, saving
            // code "1" at size 13 sets code "2" to 14 and codes "3" and "4" to 13, and saving code
            // "2" at 14 sets code "1" to 13.
            if (doc.Save())
            {
                if (doc.ItemCode == "1")//nếu là loại VB
                {
                    //Thay đổi cỡ chữ Quốc hiệu
                    DocumentConfig docQuoc = new DocumentConfig().GetDocumentConfig("2");
                    docQuoc.CharacterSize = doc.CharacterSize + 1;
                    docQuoc.Save();
                    //Thay đổi cỡ chữ Tiêu ngữ
                    DocumentConfig docTieu = new DocumentConfig().GetDocumentConfig("3");
                    docTieu.CharacterSize = doc.CharacterSize;
                    docTieu.Save();
                    //Thay đổi cỡ chữ Địa danh
                    DocumentConfig docDiadanh = new DocumentConfig().GetDocumentConfig("4");
                    docDiadanh.CharacterSize = doc.CharacterSize;
                    docDiadanh.Save();
                }
                if (doc.ItemCode == "2")//nếu là cỡ chữ Quốc Hiệu
                {
                    DocumentConfig docLoaiVB = new DocumentConfig().GetDocumentConfig("1");
                    docLoaiVB.CharacterSize = doc.CharacterSize - 1;
                    docLoaiVB.Save();
                }
                
                // After rebinding, the saved row is found again by its code and selected, which
                // reloads the editor through SelectionChanged. The code is the saved one, since
                // rebinding already loaded the first row into the code box.
                LoadData();
                foreach (DataGridViewRow row in TTLT5503_grdCharacterConfig.Rows)
                {
                    // The row match is an exact string comparison between the first cell and the
                    // saved code.
                    if (row.Cells[0].Value.ToString().Equals(doc.ItemCode))
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        private void TTLT5504_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void TTLT5504_cmdHelp_Click(object sender, EventArgs e)
        {
            // The help file path is looked up by the key "HelpFile" and opened with this form as
            // the owner.
            Location location = new Location();
            string strFilename =location.Path("HelpFile");
            System.Windows.Forms.Help.ShowHelp(this, strFilename);
        }
    }
}
