/*
 * Dialog that adds a new abbreviation record or edits an existing one. On load it fills the
 * document-type list and, when a code was passed in, fills the fields from the stored record and
 * locks the code box. Save checks both text boxes, rejects a code that already exists (on the add
 * path only), then passes code, name, selected type and group to ShortChar.Save. strCode, set only
 * by a constructor, is what switches both handlers between add and edit mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Document.Business;
using Language;
using WinFormsUI.MessageBox;
using MessageBoxButtons = WinFormsUI.MessageBox.MessageBoxButtons;
using MessageBoxIcon = WinFormsUI.MessageBox.MessageBoxIcon;

namespace TTLT55
{
    public class frmAddShortCharacter : Language.Language
    {
        /// <summary>
        /// Static, so every instance shares one box; the field name hides the standard MessageBox,
        /// so Show calls here go to the WinFormsUI one.
        /// </summary>
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();
        /// <summary>
        /// Set by the overloaded constructors. Save closes the dialog and refreshes this form only
        /// when it is non-null.
        /// </summary>
        private Form parentForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip TTLT5508_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdSave;
        private System.Windows.Forms.ToolStripButton TTLT5508_cmdExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label TT01_lblChuVietTat;
        private System.Windows.Forms.Label TT01_lblLoaiVanBan;
        private System.Windows.Forms.ComboBox cboDocType;
        private System.Windows.Forms.Label TT01_lblTenChuVietTat;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode;

        /// <summary>
        /// Empty means add mode; a non-empty value is the code of the record being edited.
        /// </summary>
        private string strCode = "";

        public frmAddShortCharacter()
        {
            InitializeComponent();
        }
        public frmAddShortCharacter(Form parentForm)
        {
            InitializeComponent();
            this.parentForm = parentForm;
            
        }
        public frmAddShortCharacter(string Code,Form parentForm)
        {
            InitializeComponent();
            this.parentForm = parentForm;
            strCode = Code;
        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void TTLT5508_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void TTLT5508_cmdSave_Click(object sender, EventArgs e)
        {
            // Trim is used only for this check. The saved Code and Name take the raw text, so " AB
            // " passes and is stored with its spaces.
            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                MessageBox.Show("Chưa nhập từ viết tắt", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show("Chưa nhập tên từ viết tắt", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            // In edit mode this fresh instance is filled and saved directly. Save receives all
            // four values as arguments, so no loaded copy is needed.
            ShortChar objShortChar = new ShortChar();
            if (string.IsNullOrEmpty(strCode))
            {
                // Duplicate check: a lookup by the typed code that returns a non-empty Code means
                // the record already exists.
                objShortChar = objShortChar.GetShortChar(txtCode.Text);
                if (objShortChar.Code != "")
                {
                    MessageBox.Show("Đã tồn tại từ viết tắt này", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCode.Focus();
                    return;
                }
            }
            if (objShortChar != null)
            {
                objShortChar.Code = txtCode.Text;
                objShortChar.Name = txtName.Text;
                // With no selection, such as an empty type list, DocumentType keeps whatever the
                // instance already held.
                if (cboDocType.SelectedValue != null)
                {
                    objShortChar.DocumentType = cboDocType.SelectedValue.ToString();
                }
                // The same literal "1" is passed to GetDocumentTypes when the list is loaded.
                objShortChar.DocumentGroup = "1";
                // The dialog closes only when Save returns true and a parent exists. The parent is
                // cast to frmShortCharacter, so any other form type throws InvalidCastException. A
                // false result leaves the dialog open with no message.
                if (objShortChar.Save(objShortChar.Code, objShortChar.Name, objShortChar.DocumentGroup, objShortChar.DocumentType) && parentForm != null)
                {
                    ((frmShortCharacter)parentForm).LoadDetail();
                    this.Close();
                    this.Dispose();
                }
            }
        }

        private void frmAddShortCharacter_Load(object sender, EventArgs e)
        {
            // Set before DataSource so that SelectedValue is the type's Code, which edit mode
            // assigns and Save reads.
            cboDocType.DisplayMember = "Name";
            cboDocType.ValueMember = "Code";
            cboDocType.DataSource = new DocumentType().GetDocumentTypes("1");
            if (cboDocType.Items.Count > 0)
            {
                // Preselects the first type so a new record gets one by default.
                cboDocType.SelectedIndex = 0;
            }

            ShortChar objShortChar = new ShortChar();
            if (!string.IsNullOrEmpty(strCode))
            {
                
                // In edit mode the code box is disabled so the key cannot change. Setting
                // SelectedValue selects the item whose Code matches the stored type.
                objShortChar = objShortChar.GetShortChar(strCode);
                if (objShortChar != null)
                {
                    txtCode.Text = strCode;
                    txtCode.Enabled = false;
                    txtName.Text = objShortChar.Name;
                    cboDocType.SelectedValue = objShortChar.DocumentType;
                }
            }
            else
            {
               txtCode.Enabled = true;
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddShortCharacter));
            this.TTLT5508_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5508_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5508_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TT01_lblTenChuVietTat = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.TT01_lblChuVietTat = new System.Windows.Forms.Label();
            this.TT01_lblLoaiVanBan = new System.Windows.Forms.Label();
            this.cboDocType = new System.Windows.Forms.ComboBox();
            this.TTLT5508_uicmdManToolBar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5508_uicmdManToolBar
            // 
            this.TTLT5508_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5508_cmdSave,
            this.TTLT5508_cmdExit});
            this.TTLT5508_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5508_uicmdManToolBar.Name = "TTLT5508_uicmdManToolBar";
            this.TTLT5508_uicmdManToolBar.Size = new System.Drawing.Size(428, 25);
            this.TTLT5508_uicmdManToolBar.TabIndex = 31;
            this.TTLT5508_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5508_cmdSave
            // 
            this.TTLT5508_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5508_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdSave.Name = "TTLT5508_cmdSave";
            this.TTLT5508_cmdSave.Size = new System.Drawing.Size(45, 22);
            this.TTLT5508_cmdSave.Text = "Ghi";
            this.TTLT5508_cmdSave.ToolTipText = "Cập nhật";
            this.TTLT5508_cmdSave.Click += new System.EventHandler(this.TTLT5508_cmdSave_Click);
            // 
            // TTLT5508_cmdExit
            // 
            this.TTLT5508_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5508_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5508_cmdExit.Name = "TTLT5508_cmdExit";
            this.TTLT5508_cmdExit.Size = new System.Drawing.Size(58, 22);
            this.TTLT5508_cmdExit.Text = "Thoát";
            this.TTLT5508_cmdExit.Click += new System.EventHandler(this.TTLT5508_cmdExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TT01_lblTenChuVietTat);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.TT01_lblChuVietTat);
            this.groupBox1.Controls.Add(this.TT01_lblLoaiVanBan);
            this.groupBox1.Controls.Add(this.cboDocType);
            this.groupBox1.Location = new System.Drawing.Point(6, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 119);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thông tin";
            // 
            // TT01_lblTenChuVietTat
            // 
            this.TT01_lblTenChuVietTat.AutoSize = true;
            this.TT01_lblTenChuVietTat.Location = new System.Drawing.Point(6, 85);
            this.TT01_lblTenChuVietTat.Name = "TT01_lblTenChuVietTat";
            this.TT01_lblTenChuVietTat.Size = new System.Drawing.Size(26, 13);
            this.TT01_lblTenChuVietTat.TabIndex = 38;
            this.TT01_lblTenChuVietTat.Text = "Tên";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(77, 82);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(333, 20);
            this.txtName.TabIndex = 37;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(77, 49);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(333, 20);
            this.txtCode.TabIndex = 36;
            // 
            // TT01_lblChuVietTat
            // 
            this.TT01_lblChuVietTat.AutoSize = true;
            this.TT01_lblChuVietTat.Location = new System.Drawing.Point(6, 52);
            this.TT01_lblChuVietTat.Name = "TT01_lblChuVietTat";
            this.TT01_lblChuVietTat.Size = new System.Drawing.Size(61, 13);
            this.TT01_lblChuVietTat.TabIndex = 35;
            this.TT01_lblChuVietTat.Text = "Chữ viết tắt";
            // 
            // TT01_lblLoaiVanBan
            // 
            this.TT01_lblLoaiVanBan.AutoSize = true;
            this.TT01_lblLoaiVanBan.Location = new System.Drawing.Point(6, 22);
            this.TT01_lblLoaiVanBan.Name = "TT01_lblLoaiVanBan";
            this.TT01_lblLoaiVanBan.Size = new System.Drawing.Size(69, 13);
            this.TT01_lblLoaiVanBan.TabIndex = 34;
            this.TT01_lblLoaiVanBan.Text = "Loại văn bản";
            // 
            // cboDocType
            // 
            this.cboDocType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocType.FormattingEnabled = true;
            this.cboDocType.Location = new System.Drawing.Point(77, 19);
            this.cboDocType.Name = "cboDocType";
            this.cboDocType.Size = new System.Drawing.Size(333, 21);
            this.cboDocType.TabIndex = 33;
            // 
            // frmAddShortCharacter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 155);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TTLT5508_uicmdManToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddShortCharacter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAddShortCharacter";
            this.Load += new System.EventHandler(this.frmAddShortCharacter_Load);
            this.TTLT5508_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5508_uicmdManToolBar.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }     
    }
}
