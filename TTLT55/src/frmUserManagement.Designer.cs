using System.ComponentModel;
using System.Windows.Forms;
using WinFormsUI.MessageBox;


namespace TTLT55
{
    public partial class frmUserManagement : Language.Language
    {
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserManagement));
            this.TTLT5503_txtPassword = new System.Windows.Forms.TextBox();
            this.TTLT5503_txtFullname = new System.Windows.Forms.TextBox();
            this.TTLT5503_txtUsername = new System.Windows.Forms.TextBox();
            this.TTLT5503_lblFullname = new System.Windows.Forms.Label();
            this.TTLT5503_lblUsername = new System.Windows.Forms.Label();
            this.TTLT5503_txtRetypePassword = new System.Windows.Forms.TextBox();
            this.TTLT5503_lblRetypePassword = new System.Windows.Forms.Label();
            this.TTLT5503_grbRoles = new System.Windows.Forms.GroupBox();
            this.TTLT5503_chkManager = new System.Windows.Forms.CheckBox();
            this.TTLT5503_chkSystemAdmin = new System.Windows.Forms.CheckBox();
            this.TTLT5503_chkStaff = new System.Windows.Forms.CheckBox();
            this.TTLT5503_lblPassword = new System.Windows.Forms.Label();
            this.TTLT5503_grbUserDetail = new System.Windows.Forms.GroupBox();
            this.TTLT5503_txtPosition = new System.Windows.Forms.TextBox();
            this.TTLT5503_lblPosition = new System.Windows.Forms.Label();
            this.TTLT5503_grdListUser = new System.Windows.Forms.DataGridView();
            this.TTLT5503_lblListUser = new System.Windows.Forms.Label();
            this.TTLT5503_cmdToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5503_cmdNewUser = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_cmdEdit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_cmdCancel = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.TTLT5503_grpPrivilege = new System.Windows.Forms.GroupBox();
            this.TTLT5503_grbRoles.SuspendLayout();
            this.TTLT5503_grbUserDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5503_grdListUser)).BeginInit();
            this.TTLT5503_cmdToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5503_txtPassword
            // 
            this.TTLT5503_txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TTLT5503_txtPassword.Location = new System.Drawing.Point(116, 137);
            this.TTLT5503_txtPassword.MaxLength = 50;
            this.TTLT5503_txtPassword.Name = "TTLT5503_txtPassword";
            this.TTLT5503_txtPassword.PasswordChar = '*';
            this.TTLT5503_txtPassword.Size = new System.Drawing.Size(259, 20);
            this.TTLT5503_txtPassword.TabIndex = 7;
            // 
            // TTLT5503_txtFullname
            // 
            this.TTLT5503_txtFullname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TTLT5503_txtFullname.Location = new System.Drawing.Point(117, 64);
            this.TTLT5503_txtFullname.MaxLength = 50;
            this.TTLT5503_txtFullname.Name = "TTLT5503_txtFullname";
            this.TTLT5503_txtFullname.Size = new System.Drawing.Size(259, 20);
            this.TTLT5503_txtFullname.TabIndex = 5;
            // 
            // TTLT5503_txtUsername
            // 
            this.TTLT5503_txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TTLT5503_txtUsername.Location = new System.Drawing.Point(117, 28);
            this.TTLT5503_txtUsername.MaxLength = 50;
            this.TTLT5503_txtUsername.Name = "TTLT5503_txtUsername";
            this.TTLT5503_txtUsername.Size = new System.Drawing.Size(259, 20);
            this.TTLT5503_txtUsername.TabIndex = 4;
            // 
            // TTLT5503_lblFullname
            // 
            this.TTLT5503_lblFullname.AutoSize = true;
            this.TTLT5503_lblFullname.Location = new System.Drawing.Point(8, 68);
            this.TTLT5503_lblFullname.Name = "TTLT5503_lblFullname";
            this.TTLT5503_lblFullname.Size = new System.Drawing.Size(49, 13);
            this.TTLT5503_lblFullname.TabIndex = 2;
            this.TTLT5503_lblFullname.Text = "Fullname";
            // 
            // TTLT5503_lblUsername
            // 
            this.TTLT5503_lblUsername.AutoSize = true;
            this.TTLT5503_lblUsername.Location = new System.Drawing.Point(8, 31);
            this.TTLT5503_lblUsername.Name = "TTLT5503_lblUsername";
            this.TTLT5503_lblUsername.Size = new System.Drawing.Size(55, 13);
            this.TTLT5503_lblUsername.TabIndex = 0;
            this.TTLT5503_lblUsername.Text = "Username";
            // 
            // TTLT5503_txtRetypePassword
            // 
            this.TTLT5503_txtRetypePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TTLT5503_txtRetypePassword.Location = new System.Drawing.Point(117, 172);
            this.TTLT5503_txtRetypePassword.MaxLength = 50;
            this.TTLT5503_txtRetypePassword.Name = "TTLT5503_txtRetypePassword";
            this.TTLT5503_txtRetypePassword.PasswordChar = '*';
            this.TTLT5503_txtRetypePassword.Size = new System.Drawing.Size(258, 20);
            this.TTLT5503_txtRetypePassword.TabIndex = 8;
            // 
            // TTLT5503_lblRetypePassword
            // 
            this.TTLT5503_lblRetypePassword.AutoSize = true;
            this.TTLT5503_lblRetypePassword.Location = new System.Drawing.Point(8, 174);
            this.TTLT5503_lblRetypePassword.Name = "TTLT5503_lblRetypePassword";
            this.TTLT5503_lblRetypePassword.Size = new System.Drawing.Size(89, 13);
            this.TTLT5503_lblRetypePassword.TabIndex = 3;
            this.TTLT5503_lblRetypePassword.Text = "Retype password";
            // 
            // TTLT5503_grbRoles
            // 
            this.TTLT5503_grbRoles.Controls.Add(this.TTLT5503_chkManager);
            this.TTLT5503_grbRoles.Controls.Add(this.TTLT5503_chkSystemAdmin);
            this.TTLT5503_grbRoles.Controls.Add(this.TTLT5503_chkStaff);
            this.TTLT5503_grbRoles.Location = new System.Drawing.Point(235, 235);
            this.TTLT5503_grbRoles.Name = "TTLT5503_grbRoles";
            this.TTLT5503_grbRoles.Size = new System.Drawing.Size(382, 63);
            this.TTLT5503_grbRoles.TabIndex = 35;
            this.TTLT5503_grbRoles.TabStop = false;
            this.TTLT5503_grbRoles.Text = "Roles";
            // 
            // TTLT5503_chkManager
            // 
            this.TTLT5503_chkManager.AutoSize = true;
            this.TTLT5503_chkManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TTLT5503_chkManager.Location = new System.Drawing.Point(140, 31);
            this.TTLT5503_chkManager.Name = "TTLT5503_chkManager";
            this.TTLT5503_chkManager.Size = new System.Drawing.Size(65, 17);
            this.TTLT5503_chkManager.TabIndex = 10;
            this.TTLT5503_chkManager.Text = "Manager";
            this.TTLT5503_chkManager.UseVisualStyleBackColor = true;
            // 
            // TTLT5503_chkSystemAdmin
            // 
            this.TTLT5503_chkSystemAdmin.AutoSize = true;
            this.TTLT5503_chkSystemAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TTLT5503_chkSystemAdmin.Location = new System.Drawing.Point(263, 31);
            this.TTLT5503_chkSystemAdmin.Name = "TTLT5503_chkSystemAdmin";
            this.TTLT5503_chkSystemAdmin.Size = new System.Drawing.Size(89, 17);
            this.TTLT5503_chkSystemAdmin.TabIndex = 11;
            this.TTLT5503_chkSystemAdmin.Text = "System Admin";
            this.TTLT5503_chkSystemAdmin.UseVisualStyleBackColor = true;
            // 
            // TTLT5503_chkStaff
            // 
            this.TTLT5503_chkStaff.AutoSize = true;
            this.TTLT5503_chkStaff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TTLT5503_chkStaff.Location = new System.Drawing.Point(14, 31);
            this.TTLT5503_chkStaff.Name = "TTLT5503_chkStaff";
            this.TTLT5503_chkStaff.Size = new System.Drawing.Size(45, 17);
            this.TTLT5503_chkStaff.TabIndex = 9;
            this.TTLT5503_chkStaff.Text = "Staff";
            this.TTLT5503_chkStaff.UseVisualStyleBackColor = true;
            // 
            // TTLT5503_lblPassword
            // 
            this.TTLT5503_lblPassword.AutoSize = true;
            this.TTLT5503_lblPassword.Location = new System.Drawing.Point(8, 140);
            this.TTLT5503_lblPassword.Name = "TTLT5503_lblPassword";
            this.TTLT5503_lblPassword.Size = new System.Drawing.Size(53, 13);
            this.TTLT5503_lblPassword.TabIndex = 1;
            this.TTLT5503_lblPassword.Text = "Password";
            // 
            // TTLT5503_grbUserDetail
            // 
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_txtPosition);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_lblPosition);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_txtRetypePassword);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_txtPassword);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_txtFullname);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_txtUsername);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_lblRetypePassword);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_lblFullname);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_lblPassword);
            this.TTLT5503_grbUserDetail.Controls.Add(this.TTLT5503_lblUsername);
            this.TTLT5503_grbUserDetail.Location = new System.Drawing.Point(235, 37);
            this.TTLT5503_grbUserDetail.Name = "TTLT5503_grbUserDetail";
            this.TTLT5503_grbUserDetail.Size = new System.Drawing.Size(382, 198);
            this.TTLT5503_grbUserDetail.TabIndex = 34;
            this.TTLT5503_grbUserDetail.TabStop = false;
            this.TTLT5503_grbUserDetail.Text = "User Detail Information";
            // 
            // TTLT5503_txtPosition
            // 
            this.TTLT5503_txtPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TTLT5503_txtPosition.Location = new System.Drawing.Point(116, 101);
            this.TTLT5503_txtPosition.MaxLength = 50;
            this.TTLT5503_txtPosition.Name = "TTLT5503_txtPosition";
            this.TTLT5503_txtPosition.Size = new System.Drawing.Size(259, 20);
            this.TTLT5503_txtPosition.TabIndex = 6;
            // 
            // TTLT5503_lblPosition
            // 
            this.TTLT5503_lblPosition.AutoSize = true;
            this.TTLT5503_lblPosition.Location = new System.Drawing.Point(8, 105);
            this.TTLT5503_lblPosition.Name = "TTLT5503_lblPosition";
            this.TTLT5503_lblPosition.Size = new System.Drawing.Size(44, 13);
            this.TTLT5503_lblPosition.TabIndex = 8;
            this.TTLT5503_lblPosition.Text = "Position";
            // 
            // TTLT5503_grdListUser
            // 
            this.TTLT5503_grdListUser.AllowUserToAddRows = false;
            this.TTLT5503_grdListUser.AllowUserToDeleteRows = false;
            this.TTLT5503_grdListUser.AllowUserToResizeRows = false;
            this.TTLT5503_grdListUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.TTLT5503_grdListUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TTLT5503_grdListUser.Location = new System.Drawing.Point(7, 59);
            this.TTLT5503_grdListUser.MultiSelect = false;
            this.TTLT5503_grdListUser.Name = "TTLT5503_grdListUser";
            this.TTLT5503_grdListUser.ReadOnly = true;
            this.TTLT5503_grdListUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TTLT5503_grdListUser.Size = new System.Drawing.Size(222, 329);
            this.TTLT5503_grdListUser.TabIndex = 42;
            this.TTLT5503_grdListUser.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TTLT5503_grdListUser_CellClick);
            this.TTLT5503_grdListUser.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TTLT5503_grdListUser_CellContentClick);
            // 
            // TTLT5503_lblListUser
            // 
            this.TTLT5503_lblListUser.AutoSize = true;
            this.TTLT5503_lblListUser.Location = new System.Drawing.Point(4, 37);
            this.TTLT5503_lblListUser.Name = "TTLT5503_lblListUser";
            this.TTLT5503_lblListUser.Size = new System.Drawing.Size(60, 13);
            this.TTLT5503_lblListUser.TabIndex = 43;
            this.TTLT5503_lblListUser.Text = "List of User";
            // 
            // TTLT5503_cmdToolBar
            // 
            this.TTLT5503_cmdToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5503_cmdNewUser,
            this.TTLT5503_cmdEdit,
            this.TTLT5503_cmdDelete,
            this.TTLT5503_cmdCancel,
            this.TTLT5503_cmdSave,
            this.TTLT5503_cmdHelp,
            this.TTLT5503_cmdExit});
            this.TTLT5503_cmdToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5503_cmdToolBar.Name = "TTLT5503_cmdToolBar";
            this.TTLT5503_cmdToolBar.Size = new System.Drawing.Size(625, 25);
            this.TTLT5503_cmdToolBar.TabIndex = 44;
            this.TTLT5503_cmdToolBar.Text = "toolStrip1";
            this.TTLT5503_cmdToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.TTLT5503_cmdToolBar_ItemClicked);
            // 
            // TTLT5503_cmdNewUser
            // 
            this.TTLT5503_cmdNewUser.Image = global::TT01.Properties.Resources.New;
            this.TTLT5503_cmdNewUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdNewUser.Name = "TTLT5503_cmdNewUser";
            this.TTLT5503_cmdNewUser.Size = new System.Drawing.Size(91, 22);
            this.TTLT5503_cmdNewUser.Text = "New User";
            this.TTLT5503_cmdNewUser.Click += new System.EventHandler(this.TTLT5503_cmdNewUser_Click);
            // 
            // TTLT5503_cmdEdit
            // 
            this.TTLT5503_cmdEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdEdit.Name = "TTLT5503_cmdEdit";
            this.TTLT5503_cmdEdit.Size = new System.Drawing.Size(35, 22);
            this.TTLT5503_cmdEdit.Text = "Edit";
            // 
            // TTLT5503_cmdDelete
            // 
            this.TTLT5503_cmdDelete.Image = global::TT01.Properties.Resources.Delete;
            this.TTLT5503_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdDelete.Name = "TTLT5503_cmdDelete";
            this.TTLT5503_cmdDelete.Size = new System.Drawing.Size(69, 22);
            this.TTLT5503_cmdDelete.Text = "Delete";
            // 
            // TTLT5503_cmdCancel
            // 
            this.TTLT5503_cmdCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdCancel.Name = "TTLT5503_cmdCancel";
            this.TTLT5503_cmdCancel.Size = new System.Drawing.Size(54, 22);
            this.TTLT5503_cmdCancel.Text = "Cancel";
            // 
            // TTLT5503_cmdSave
            // 
            this.TTLT5503_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5503_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdSave.Name = "TTLT5503_cmdSave";
            this.TTLT5503_cmdSave.Size = new System.Drawing.Size(60, 22);
            this.TTLT5503_cmdSave.Text = "Save";
            // 
            // TTLT5503_cmdHelp
            // 
            this.TTLT5503_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5503_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdHelp.Name = "TTLT5503_cmdHelp";
            this.TTLT5503_cmdHelp.Size = new System.Drawing.Size(56, 22);
            this.TTLT5503_cmdHelp.Text = "Help";
            this.TTLT5503_cmdHelp.Visible = false;
            this.TTLT5503_cmdHelp.Click += new System.EventHandler(this.TTLT5503_cmdHelp_Click);
            // 
            // TTLT5503_cmdExit
            // 
            this.TTLT5503_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5503_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5503_cmdExit.Name = "TTLT5503_cmdExit";
            this.TTLT5503_cmdExit.Size = new System.Drawing.Size(51, 22);
            this.TTLT5503_cmdExit.Text = "Exit";
            this.TTLT5503_cmdExit.Click += new System.EventHandler(this.TTLT5503_cmdExit_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // TTLT5503_grpPrivilege
            // 
            this.TTLT5503_grpPrivilege.Location = new System.Drawing.Point(235, 304);
            this.TTLT5503_grpPrivilege.Name = "TTLT5503_grpPrivilege";
            this.TTLT5503_grpPrivilege.Size = new System.Drawing.Size(383, 84);
            this.TTLT5503_grpPrivilege.TabIndex = 45;
            this.TTLT5503_grpPrivilege.TabStop = false;
            this.TTLT5503_grpPrivilege.Text = "Privilege";
            // 
            // frmUserManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 396);
            this.Controls.Add(this.TTLT5503_grpPrivilege);
            this.Controls.Add(this.TTLT5503_cmdToolBar);
            this.Controls.Add(this.TTLT5503_lblListUser);
            this.Controls.Add(this.TTLT5503_grdListUser);
            this.Controls.Add(this.TTLT5503_grbRoles);
            this.Controls.Add(this.TTLT5503_grbUserDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quản lý người dùng";
            this.Load += new System.EventHandler(this.UserManagement_Load);
            this.TTLT5503_grbRoles.ResumeLayout(false);
            this.TTLT5503_grbRoles.PerformLayout();
            this.TTLT5503_grbUserDetail.ResumeLayout(false);
            this.TTLT5503_grbUserDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TTLT5503_grdListUser)).EndInit();
            this.TTLT5503_cmdToolBar.ResumeLayout(false);
            this.TTLT5503_cmdToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();
        private TextBox TTLT5503_txtPassword;
        private TextBox TTLT5503_txtFullname;
        private TextBox TTLT5503_txtUsername;
        private Label TTLT5503_lblFullname;
        private Label TTLT5503_lblUsername;
        private TextBox TTLT5503_txtRetypePassword;
        private Label TTLT5503_lblRetypePassword;
        private GroupBox TTLT5503_grbRoles;
        private CheckBox TTLT5503_chkManager;
        private CheckBox TTLT5503_chkSystemAdmin;
        private CheckBox TTLT5503_chkStaff;
        private Label TTLT5503_lblPassword;
        private GroupBox TTLT5503_grbUserDetail;
        private DataGridView TTLT5503_grdListUser;
        private Label TTLT5503_lblListUser;
        private TextBox TTLT5503_txtPosition;
        private Label TTLT5503_lblPosition;
        private ToolStrip TTLT5503_cmdToolBar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton TTLT5503_cmdNewUser;
        private ToolStripButton TTLT5503_cmdEdit;
        private ToolStripButton TTLT5503_cmdDelete;
        private ToolStripButton TTLT5503_cmdSave;
        private ToolStripButton TTLT5503_cmdCancel;
        private ToolStripButton TTLT5503_cmdHelp;
        private ToolStripButton TTLT5503_cmdExit;
        private ToolStripButton toolStripButton4;
        private GroupBox TTLT5503_grpPrivilege;

    }
}
