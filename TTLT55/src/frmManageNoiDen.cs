/*
 * Lets the user view, add, edit and delete destination entries, each a code and a name, in a grid
 * filled from Noiden. LoadData rebuilds the grid columns and binds them to Noiden.Noidens(); the
 * load event and each successful save or delete call it again. New and Edit put the toolbar into
 * editing mode (New, Edit and Delete off, Save and Cancel on), and Save or Cancel put it back.
 * Whether txtCode is enabled is the state that tells Save a new entry from an edit: New enables
 * it, while Edit, Cancel and every row selection disable it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Document.Business;
using WinFormsUI.MessageBox;
using DataLocation;

namespace TTLT55
{
    public partial class frmManageNoiDen : Language.Language
    {
        /// <summary>
        /// Inside this form this field hides the standard dialog class name, so every
        /// MessageBox.Show call here goes through this one shared WinFormsUI instance.
        /// </summary>
        private static  WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();
        public frmManageNoiDen()
        {
            InitializeComponent();
            
        }

        private void TTLT5508_cmdExit_Click(object sender, EventArgs e)
        {

            this.Close();
            this.Dispose();
        }

        private void TTLT5508_cmdHelp_Click(object sender, EventArgs e)
        {
            // The help file path is looked up under the key "HelpFile"; the designer hides the
            // Help button, so this handler runs only if the button is made visible.
            Location oLocation = new Location();
            string path = oLocation.Path("HelpFile");
            Help.ShowHelp(this, path);
        }

        private void frmManageNoiDen_Load(object sender, EventArgs e)
        {
            LoadData();

        }

        #region 

        /// <summary>
        /// hien thi du lieu 
        /// </summary>
        private void LoadData()
        {                      

            // Turning off auto-generation keeps the grid to the two columns built below, and
            // clearing the source and columns first lets repeated calls rebuild the grid without
            // adding the columns twice.
            dtgNoiDen.AutoGenerateColumns = false;
            dtgNoiDen.DataSource = null; 
            dtgNoiDen.Columns.Clear();

            ///ma
            DataGridViewTextBoxColumn  ColMaDiaChi = new DataGridViewTextBoxColumn();
            // DataPropertyName must match the bound list's property names; Code is added first, so
            // the other handlers read it as Cells[0] and Name as Cells[1].
            ColMaDiaChi.DataPropertyName = "Code";
            ColMaDiaChi.Name = "Code";
            ColMaDiaChi.Width = 100;
            ColMaDiaChi.HeaderText = "Mã";
            dtgNoiDen.Columns.Add(ColMaDiaChi);

            ///ten
            DataGridViewTextBoxColumn ColTenDiaChi = new DataGridViewTextBoxColumn();
            ColTenDiaChi.DataPropertyName = "Name";
            ColTenDiaChi.Name = "Name";
            ColTenDiaChi.Width = 300;
            ColTenDiaChi.HeaderText = "Nơi đến";
            dtgNoiDen.Columns.Add(ColTenDiaChi);
            /////lay danh sach noi den da nhap
            Noiden oNoiDen =  new Noiden() ;
            dtgNoiDen.DataSource = oNoiDen.Noidens();
            // Edit and Delete start disabled in the designer and are switched on here once at
            // least one row is bound.
            if (dtgNoiDen.RowCount > 0)
            {
                TTLT5508_cmdEdit.Enabled = true;
                TTLT5508_cmdDel.Enabled = true;
            }
        }
        #endregion


        private void TTLT5508_cmdDel_Click(object sender, EventArgs e)
        {
            if (dtgNoiDen.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = dtgNoiDen.SelectedRows[0];
                 // The dialog result is compared as a string; only Yes deletes.
                 if (MessageBox.Show("Bạn có chắc chắn xóa nơi đến đã chọn?", this.Text, WinFormsUI.MessageBox.MessageBoxButtons.YesNo, WinFormsUI.MessageBox.MessageBoxIcon.Question) == "Yes")
                {                  
                    Noiden oNoiDen = new Noiden();
                    // The key passed is the selected row's Code cell, and the grid is reloaded
                    // only when Delete reports success.
                    if (oNoiDen.Delete(dr.Cells[0].Value.ToString()))
                        LoadData();                   
                }
            }
        }

        /// <summary>
        /// sua noi den
        /// </summary>
        private void TTLT5508_cmdEdit_Click(object sender, EventArgs e)
        {
            TTLT5508_cmdNew.Enabled = false;
            TTLT5508_cmdEdit.Enabled = false;
            TTLT5508_cmdDel.Enabled = false;
            TTLT5508_cmdSave.Enabled = true;
            TTLT5508_cmdCancel.Enabled = true;
            txtCode.Focus();
            // Locking the code field keeps the key fixed and tells Save that an existing entry is
            // being edited.
            txtCode.Enabled = false;   
        }

        private void TTLT5508_cmdNew_Click(object sender, EventArgs e)
        {   
            txtCode.Text = "";
            // An enabled code field marks a new entry, which makes Save run its duplicate check.
            txtCode.Enabled = true ;
            txtName.Text = "";            
            TTLT5508_cmdNew.Enabled = false;
            TTLT5508_cmdEdit.Enabled = false;
            TTLT5508_cmdDel.Enabled = false;
            TTLT5508_cmdSave.Enabled = true ;
            TTLT5508_cmdCancel.Enabled = true;
            txtCode.Focus();
        }
        private void dtgNoiDen_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
             if (dtgNoiDen.SelectedRows.Count > 0)
             {
                 // Copies the selected row into the edit fields; with MultiSelect off and full-row
                 // selection there is at most one selected row.
                 txtCode.Text = dtgNoiDen.SelectedRows[0].Cells[0].Value.ToString();
                 txtName.Text = dtgNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                 txtCode.Enabled =false ;
             }
        }

        private void dtgNoiDen_SelectionChanged(object sender, EventArgs e)
        {
            // Does the same as CellClick, so moving through rows with the keyboard also fills the
            // fields and marks the entry as existing.
            if (dtgNoiDen.SelectedRows.Count > 0)
            {
                txtCode.Text = dtgNoiDen.SelectedRows[0].Cells[0].Value.ToString();
                txtName.Text = dtgNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                txtCode.Enabled = false;
            }
        }

        private void TTLT5508_cmdCancel_Click(object sender, EventArgs e)
        {
            TTLT5508_cmdNew.Enabled = true;
            TTLT5508_cmdEdit.Enabled = true;
            TTLT5508_cmdDel.Enabled = true;
            TTLT5508_cmdSave.Enabled = false;
            TTLT5508_cmdCancel.Enabled = false;
            // Refills the fields from the selected row, which throws away anything typed since New
            // or Edit.
            if (dtgNoiDen.SelectedRows.Count > 0)
            {
                txtCode.Text = dtgNoiDen.SelectedRows[0].Cells[0].Value.ToString();
                txtName.Text = dtgNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                txtCode.Enabled = false;
            }
        }

        private void TTLT5508_cmdSave_Click(object sender, EventArgs e)
        {

            // Code is checked before name, so when both are empty only the code message appears
            // and focus goes to the code field.
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                MessageBox.Show("Chưa nhập mã nơi đến", "Thông báo", WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                txtCode.Focus();
                return;
            }
            if (txtName.Text == "")
            {
                MessageBox.Show("Chưa nhập tên nơi đến", "Thông báo", WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                txtName.Focus();
                return;
            }
            Noiden oNoiden = new Noiden();
            // Only new entries are checked: for example, typing a code that is already listed
            // after pressing New makes GetNoiden return an object with a non-empty Code, and
            // saving stops.
            if (txtCode.Enabled == true)
            {
                 oNoiden = oNoiden.GetNoiden(txtCode.Text);
                if (oNoiden.Code != "")
                {
                    MessageBox.Show("Đã tồn tại nơi đến", "Thông báo", WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }

            }
            if (oNoiden != null)
            {
                // Both values are trimmed before saving; the toolbar then returns to browsing mode
                // and LoadData rebinds the grid so the saved entry appears.
                oNoiden.Save(txtCode.Text.Trim(), txtName.Text.Trim());
                TTLT5508_cmdNew.Enabled = true;
                TTLT5508_cmdEdit.Enabled = true;
                TTLT5508_cmdDel.Enabled = true;
                TTLT5508_cmdSave.Enabled = false;
                TTLT5508_cmdCancel.Enabled = false;
                if (dtgNoiDen.SelectedRows.Count > 0)
                {

                    txtCode.Text = dtgNoiDen.SelectedRows[0].Cells[0].Value.ToString();
                    txtName.Text = dtgNoiDen.SelectedRows[0].Cells[1].Value.ToString();
                    txtCode.Enabled = false;
                }
                LoadData();
            }
            
         }
       
       }
    }
