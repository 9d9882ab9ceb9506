/*
 * Edits system settings on a two-tab dialog. On load, a new Configuration and a DocumentPath built
 * for the stored current year fill the paper, margin, year, folder and agency contact controls.
 * Save writes back only the selected tab: either the paper and margin values, or the folder, year
 * and contact text. On the second tab, a successful DocumentPath save also creates the folder and
 * one subfolder per document type code under the chosen year. Any exception while saving is shown
 * in a message box, and the steps after it are skipped.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Document.Business;

namespace TTLT55
{
    public partial class frmConfiguration : Form
    {
        public frmConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The year list runs from ten years before to ten years after the current year inclusive,
        /// so 21 entries; for a current year Y, the list is Y-10 through Y+10.
        /// </summary>
        private void frmConfiguration_Load(object sender, EventArgs e)
        {
            //Dua cac nam trong 20 nam tro lai 
            for (int i = DateTime.Now.Year - 10; i <= DateTime.Now.Year + 10; i++)
            {
                cboCurrentYear.Items.Add(i.ToString());
            }
            cboCurrentYear.Text = DateTime.Now.Year.ToString(); 
            Configuration cf = new Configuration();
            // Only KhoGiay 1 checks the Đứng button; any other value leaves Ngang, which the
            // designer checks by default.
            this.rbtnDung.Checked = cf.KhoGiay == 1;
            this.txtMarginTop.Text = cf.MarginTop.ToString();
            this.txtMarginBottom.Text = cf.MarginBottom.ToString();
            this.txtMarginLeft.Text  =  cf.MarginLeft.ToString();
            this.txtMarginRight.Text = cf.MarginRight.ToString();
            this.cboCurrentYear.Text = cf.CurrentYear.ToString();
            //Can le sau
            this.txtAfterMarginTop.Text = cf.AfterMarginTop.ToString();
            this.txtAfterMarginBottom.Text = cf.AfterMarginBottom.ToString();
            this.txtAfterMarginLeft.Text = cf.AfterMarginLeft.ToString();
            this.txtAfterMarginRight.Text = cf.AfterMarginRight.ToString();
            // The stored flag uses -1 for checked and 0 otherwise, the same encoding that Save
            // writes at the MirrorMargins line.
            this.chkMirrorMargins.Checked = cf.MirrorMargins == -1;

            //Contact
            DocumentPath docPath = new DocumentPath(cf.CurrentYear);
            // The path shown is the one held for the stored current year, not for the year later
            // picked in the combo.
            txtBrowserPath.Text = docPath.Path;
            txtTenCoquanCaptren.Text = cf.TenCoQuanCapTren;
            txtTenCQbanhanh.Text = cf.TenCoQuanBanHanh;
            txtTentatCQBanhanh.Text = cf.TenTatCoQuanBanHanh;
            txtTenTatCQSoanThao.Text = cf.TenTatCoQuanSoanThao;
            txtDiaDanh.Text = cf.DiaDanh;
            txtAddress.Text = cf.Address;
            txtPhone.Text = cf.Phone;
            txtFax.Text = cf.Fax;
            txtEmail.Text = cf.Email;
            txtWebsite.Text = cf.Website;
        }
        /// <summary>
        /// A cancelled dialog keeps whatever path is already typed; nothing is stored until Save
        /// runs with the second tab selected.
        /// </summary>
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog ofpDialog = new FolderBrowserDialog();
            if (ofpDialog.ShowDialog() == DialogResult.OK)
            {
                txtBrowserPath.Text = ofpDialog.SelectedPath;
            }

        }

        private void TTLT5504_cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch is chosen by the selected tab page's Name string, so renaming that
                // page sends every save to the contact branch.
                if (TTLT5504_tbctrConfiguration.SelectedTab.Name == "TTLT5504_tbpConfig")
                {
                    //Thong so cau hinh
                    Configuration cfg = new Configuration();
                    // Đứng maps to 1 and Ngang to 0, matching how the load step reads KhoGiay.
                    cfg.KhoGiay = rbtnDung.Checked ? 1 : 0;
                    // An empty or non-numeric margin makes int.Parse throw before cfg.Save, so none
                    // of this tab is stored and the catch below shows the error.
                    cfg.MarginTop = int.Parse(this.txtMarginTop.Text);
                    cfg.MarginBottom = int.Parse(this.txtMarginBottom.Text);
                    cfg.MarginLeft = int.Parse(this.txtMarginLeft.Text);
                    cfg.MarginRight = int.Parse(this.txtMarginRight.Text);
                    // CurrentYear is written from both tabs, so saving either tab updates it.
                    cfg.CurrentYear = int.Parse(cboCurrentYear.Text);
                    cfg.MirrorMargins = this.chkMirrorMargins.Checked?-1:0;
                    cfg.AfterMarginTop = int.Parse(this.txtAfterMarginTop.Text);
                    cfg.AfterMarginBottom = int.Parse(this.txtAfterMarginBottom.Text);
                    cfg.AfterMarginLeft = int.Parse(this.txtAfterMarginLeft.Text);
                    cfg.AfterMarginRight = int.Parse(this.txtAfterMarginRight.Text);
                   
                    cfg.Save();
                }
                else
                {
                    DocumentPath docPath = new DocumentPath();
                    docPath.YearPath = int.Parse(cboCurrentYear.Text);
                    docPath.Path = txtBrowserPath.Text.Trim();
                    Configuration cfg = new Configuration();
                    cfg.TenCoQuanCapTren = txtTenCoquanCaptren.Text.Trim();
                    cfg.TenCoQuanBanHanh = txtTenCQbanhanh.Text.Trim();
                    cfg.TenTatCoQuanBanHanh = txtTentatCQBanhanh.Text.Trim();
                    cfg.TenTatCoQuanSoanThao = txtTenTatCQSoanThao.Text.Trim();
                    cfg.DiaDanh = txtDiaDanh.Text.Trim();
                    cfg.CurrentYear = int.Parse(cboCurrentYear.Text);
                    // Unlike the agency names above, these contact fields are stored untrimmed.
                    cfg.Address = txtAddress.Text;
                    cfg.Phone = txtPhone.Text;
                    cfg.Fax = txtFax.Text;
                    cfg.Email = txtEmail.Text;
                    cfg.Website = txtWebsite.Text;
                    // The configuration is saved before the path, so the contact settings stay
                    // saved even if the path save fails or throws.
                    cfg.Save();
                    // Folders are created only when the path save reports success.
                    if (docPath.Save())
                    {
                        //Tao duong dan cua nam
                        if (!Directory.Exists(docPath.Path))
                        {
                            Directory.CreateDirectory(docPath.Path);
                        }
                        //Tao dung dan theo nam cho cac loai van ban
                        DocumentType objDocType = new DocumentType();
                        foreach (DocumentType docType in objDocType.GetDocumentTypes())
                        {
                            // For example, Path C:\VB, YearPath 2020 and Code QD give
                            // C:\VB\2020\QD; CreateDirectory also creates the missing year folder.
                            string strDocPath = docPath.Path + "\\" + docPath.YearPath + "\\" + docType.Code;
                            if (!Directory.Exists(strDocPath))
                            {
                                Directory.CreateDirectory(strDocPath);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TTLT5504_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void TTLT5504_cmdHelp_Click(object sender, EventArgs e)
        {
            // The help file location is looked up under the key "HelpFile"; the designer hides
            // this button, so this handler runs only if the button is made visible.
            DataLocation.Location pLocation = new DataLocation.Location();
            string filePath = pLocation.Path("HelpFile");
            System.Windows.Forms.Help.ShowHelp(this, filePath);
        }
      

       
    }
}
