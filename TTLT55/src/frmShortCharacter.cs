/*
 * Lists the abbreviations of one document group at a time. Loading binds the groups to the combo
 * box; each selection change rebuilds the grid's two columns and rebinds the abbreviations for the
 * selected group's code. The New, Edit and Delete buttons show only for group code "1". Edit and
 * Delete use the first cell of the selected row, the Code column, as the key. Add and Edit open a
 * dialog that is given this form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Document.Business;

namespace TTLT55
{
    public partial class frmShortCharacter : Language.Language
    {
        /// <summary>
        /// Static, so one instance is shared by every instance of this form. Its Show returns a
        /// string, not a DialogResult.
        /// </summary>
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();

        public frmShortCharacter()
        {
            InitializeComponent();
        }

        private void LoadData()
        {
            cboDocGroup.DisplayMember = "Name";
            cboDocGroup.ValueMember = "Code";
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue yields
            // each group's Code.
            cboDocGroup.DataSource = new DocumentGroup().DocumentGroups();

            if (cboDocGroup.Items.Count > 0)
            {
                cboDocGroup.SelectedIndex = 0;
                dtgShortChar.AutoGenerateColumns = false;
                // Column generation is off, so the grid shows only the columns that LoadDetail
                // defines.
                dtgShortChar.DataSource = new ShortChar().ShortChars(cboDocGroup.SelectedValue.ToString());
            }
        }
        private void frmShortCharacter_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// Public so other code can refresh the grid. Returns early when no group is selected,
        /// since SelectedValue is dereferenced below.
        /// </summary>
        public void LoadDetail()
        {
            if (cboDocGroup.SelectedValue == null)
            {
                return;
            }
            // Clearing first keeps exactly two columns. Without it, every selection change would
            // append another Code/Name pair.
            dtgShortChar.Columns.Clear();
            dtgShortChar.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn dtgTextBoxColumn = new DataGridViewTextBoxColumn();
            dtgTextBoxColumn.DataPropertyName = "Code";
            dtgTextBoxColumn.Name = "Code";
            dtgTextBoxColumn.Width = 150;
            dtgTextBoxColumn.HeaderText = "Chữ viết tắt";
            dtgShortChar.Columns.Add(dtgTextBoxColumn);

            dtgTextBoxColumn = new DataGridViewTextBoxColumn();
            dtgTextBoxColumn.DataPropertyName = "Name";
            dtgTextBoxColumn.Name = "Name";
            dtgTextBoxColumn.Width = 300;
            dtgTextBoxColumn.HeaderText = "Tên loại văn bản";
            dtgShortChar.Columns.Add(dtgTextBoxColumn);
            
            if (cboDocGroup.SelectedValue != null)
            {
                dtgShortChar.DataSource = new ShortChar().ShortChars(cboDocGroup.SelectedValue.ToString());
            }
            // Only group code "1" may be edited. For any other group, the grid is view-only.
            if (cboDocGroup.SelectedValue.ToString() == "1")
            {
                TTLT5508_cmdNew.Visible = true;
                TTLT5508_cmdEdit.Visible = true;
                TTLT5508_cmdDel.Visible = true;
            }
            else
            {
                TTLT5508_cmdNew.Visible = false;
                TTLT5508_cmdEdit.Visible = false;
                TTLT5508_cmdDel.Visible = false;
            }
        }
        private void cboDocGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDetail();
        }
        private void TTLT5508_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void TTLT5508_cmdHelp_Click(object sender, EventArgs e)
        {
            DataLocation.Location location = new DataLocation.Location(); string helpFile = location.Path("HelpFile");
            Help.ShowHelp(this, helpFile);
        }

        private void TTLT5508_cmdNew_Click(object sender, EventArgs e)
        {
            frmAddShortCharacter newForm = new frmAddShortCharacter(this);
            newForm.ShowDialog();
        }

        private void TTLT5508_cmdEdit_Click(object sender, EventArgs e)
        {
            if (dtgShortChar.SelectedRows.Count <= 0)
            {
                return;
            }
            ShortChar schar = new ShortChar();
            DataGridViewRow row = dtgShortChar.SelectedRows[0];
            // Cell 0 is the Code column, added first in LoadDetail. If the lookup returns null, no
            // dialog opens.
            schar = schar.GetShortChar(row.Cells[0].Value.ToString());
            if (schar != null)
            {
                frmAddShortCharacter newForm = new frmAddShortCharacter(schar.Code, this);
                newForm.ShowDialog();
            }
        }

        private void TTLT5508_cmdDel_Click(object sender, EventArgs e)
        {
            if(dtgShortChar.SelectedRows.Count <= 0)
            {
                return;
            }
            DataGridViewRow row = dtgShortChar.SelectedRows[0];
            // Only the exact string "Yes" proceeds. Any other answer leaves the row untouched.
            if (MessageBox.Show("Bạn có chắc chắn xóa từ viết tắt đã chọn?", this.Text,
                   WinFormsUI.MessageBox.MessageBoxButtons.YesNo, WinFormsUI.MessageBox.MessageBoxIcon.Question) == "Yes")
            {
                ShortChar schar = new ShortChar();
                // The grid reloads only when Delete reports success. On failure, the current rows
                // stay shown.
                if (schar.Delete(row.Cells[0].Value.ToString()))
                {
                    LoadDetail();
                }
            }
        }
    }
}
