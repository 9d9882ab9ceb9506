/*
 * Lists every user in a grid, shows the selected user's details, roles and per-document-type
 * privileges, and lets toolbar buttons create, edit, delete, save or cancel. The constructor
 * builds one privilege check box per document type, and Load binds the grid and shows its first
 * row through loadData. All toolbar clicks go through TTLT5503_cmdToolBar_ItemClicked, which
 * switches on the button name. The editUser flag decides whether Save replaces an existing user
 * (delete, then re-add, writing the old record back if that fails) or adds a new one after a
 * duplicate-name check. Several methods rely on grid column 1 holding the username and on each
 * privilege check box being named after a document type code.
 */
using System;
using System.Windows.Forms;
using Security;
using WinFormsUI.MessageBox;
using Document.Business;

namespace TTLT55
{
   /// <summary>
   /// The user management has many funtions to add, modify, and delete and so on
   /// Input: none
   /// Output: none
   /// </summary>
    public partial class frmUserManagement : Language.Language
    {
        /// <summary>
        /// True from an Edit click until a successful save or a grid cell click; Save reads it to
        /// choose between replacing the shown user and adding a new one.
        /// </summary>
        private bool editUser = false;
        /// <summary>
        /// Constructor
        /// </summary>
        public frmUserManagement()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills TTLT5503_grpPrivilege, which
            // InitializeComponent creates.
            GenerateDocumentTypeCheckBoxes();
            // Replaces the shared static dialog instance, which the Exit branch of the toolbar
            // handler sets to null.
            MessageBox = new WinFormsUI.MessageBox.MessageBox();
        }

        /// <summary>
        /// Display privilegy assigned to document type associated with users
        /// Input: none
        /// Output: privilegy of documtent
        /// </summary>
        private void GenerateDocumentTypeCheckBoxes()
        {
            DocumentType objDocType = new DocumentType();
            // Clearing first leaves the group holding only the generated boxes, so the loops that
            // scan its controls see document types only.
            this.TTLT5503_grpPrivilege.Controls.Clear();
            int locX = 15;
            int locY = 20;
            int count = 0;
            int privilegeHeight = 66;
            int Height1 = 631;
            int Height2 = 190;
            CheckBox checkBox;
            // Each box is named after the type's Code, the value stored in and checked against
            // user.Privileges, and shows the type's Name.
            foreach (DocumentType docType in objDocType.GetDocumentTypes())
            {
                checkBox = new CheckBox();
                checkBox.Location = new System.Drawing.Point(locX, locY);
                checkBox.Name = docType.Code;
                checkBox.FlatStyle = FlatStyle.Flat;
                checkBox.Size = new System.Drawing.Size(115, 30);
                checkBox.TabStop = true;
                checkBox.Text = docType.Name;
                this.TTLT5503_grpPrivilege.Controls.Add(checkBox);
                checkBox.UseVisualStyleBackColor = true;
                count++;
                // Boxes sit 120 pixels apart, three per row. With seven types they land at x = 15,
                // 135, 255 on y = 20, then again at y = 52, and the seventh at (15, 84).
                locX += 120;
                // After every third box a new row starts 32 pixels lower, and the group box and
                // form each grow by 32. Seven types give two growth steps, so the group becomes 66
                // + 64 = 130 pixels high. Exactly three types still trigger one step, giving 98.
                if (count % 3 == 0)
                {
                    locX = 15;
                    locY += 32;
                    privilegeHeight += 32;
                    Height1 += 32;
                    Height2 += 32;
                    this.Height += 32;
                    // Only the width of 383 is fixed here; the height follows the running
                    // privilegeHeight.
                    this.TTLT5503_grpPrivilege.Size = new System.Drawing.Size(383, privilegeHeight);
                }
            }
        }


        /// <summary>
        /// Add new User
        /// Input: none
        /// Output: 1 if the user was saved, otherwise 0
        /// </summary>
        private int AddNewUser()
        {
            //Check the username available
            if (CheckUserName(TTLT5503_txtUsername.Text))
            {
                // A name already taken, compared without regard to case, is rejected before
                // anything is written, and the username box gets focus.
                MessageBox.Show(ReadResourceElement("TTLT5503_5"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Warning);
                TTLT5503_txtUsername.Focus();
                return 0;
            }
            try
            {
                // The role strings added below must match the ones loadData passes to HasRole, or
                // the role boxes will not show as ticked when the user is reloaded.
                User user = User.New(this.TTLT5503_txtUsername.Text);
                user.Password = this.TTLT5503_txtPassword.Text;
                user.FullName = this.TTLT5503_txtFullname.Text;
                user.Position = this.TTLT5503_txtPosition.Text;
                if (this.TTLT5503_chkStaff.Checked)
                    user.Roles.Add("Staff");
                if (this.TTLT5503_chkManager.Checked)
                    user.Roles.Add("Manager");
                if (this.TTLT5503_chkSystemAdmin.Checked)
                    user.Roles.Add("System Admin");
                foreach (var g in TTLT5503_grpPrivilege.Controls)
                {
                    // Only ticked privilege boxes are added, by their Name, which is the document
                    // type code.
                    if (g is CheckBox && ((CheckBox)g).Checked)
                        user.Privileges.Add(((CheckBox)g).Name);
                }
                // Any exception from building or storing the user is shown as its message and
                // reported as 0, so callers show their success message only on 1.
                user.Update();
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Builds and stores the user from the form just as AddNewUser does, but without the
        /// duplicate-name check; the Edit save path calls it after deleting the stored record under
        /// the same name.
        /// </summary>
        private int AddNewUserUpdate()
        {
                try
                {
                    User user = User.New(this.TTLT5503_txtUsername.Text);
                    user.Password = this.TTLT5503_txtPassword.Text;
                    user.FullName = this.TTLT5503_txtFullname.Text;
                    user.Position = this.TTLT5503_txtPosition.Text;
                    if (this.TTLT5503_chkStaff.Checked)
                        user.Roles.Add("Staff");
                    if (this.TTLT5503_chkManager.Checked)
                        user.Roles.Add("Manager");
                    if (this.TTLT5503_chkSystemAdmin.Checked)
                        user.Roles.Add("System Admin");
                    foreach (var g in TTLT5503_grpPrivilege.Controls)
                    {
                        if (g is CheckBox && ((CheckBox)g).Checked)
                            user.Privileges.Add(((CheckBox)g).Name);
                    }
                    user.Update();
                    return 1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return 0;
                }
            
        }

        /// <summary>
        /// Clears the detail fields and privilege boxes, then tries to add a user from those
        /// fields. On success it shows a message and rebinds the grid.
        /// </summary>
        private void btnNewUser_Click(object sender, EventArgs e)
        {
            //Enabled
            TTLT5503_txtUsername.Enabled = true;
            //Clear content
            this.TTLT5503_txtUsername.Text = "";
            this.TTLT5503_txtFullname.Text = "";
            this.TTLT5503_txtPassword.Text = "";
            this.TTLT5503_txtRetypePassword.Text = "";
            foreach (Control ctrl in this.TTLT5503_grpPrivilege.Controls)
            {
                if (ctrl is CheckBox)
                    ((CheckBox)ctrl).Checked = false;
            }
            if (AddNewUser() == 1)
            {
                MessageBox.Show(ReadResourceElement("TTLT5503_newuser_success"));
                DisplayListUser();
            }
        }

        /// <summary>
        /// Columns must exist before DisplayListUser binds data, since automatic column generation
        /// is turned off.
        /// </summary>
        private void UserManagement_Load(object sender, EventArgs e)
        {
            CreateUserListColumns();
            DisplayListUser();
            this.TTLT5503_cmdSave.Enabled = false;
            this.TTLT5503_cmdCancel.Enabled = false;

            DataGridViewRow row = new DataGridViewRow();

            // Assumes the grid has at least one row, so the first user's details are shown on
            // open.
            row = TTLT5503_grdListUser.Rows[0];
            loadData((string)row.Cells[1].Value);
            // Opens in view mode: detail fields are read-only until New or Edit is clicked.
            EnabledControl(false);

        }

        /// <summary>
        /// Toggles everything except the username box, which loadData disables and the New branch
        /// enables, so an edited user's name cannot change.
        /// </summary>
        private void EnabledControl(bool enabled)
        {
            this.TTLT5503_txtPosition.Enabled = enabled;
            this.TTLT5503_txtFullname.Enabled = enabled;
            this.TTLT5503_txtPassword.Enabled = enabled;
            this.TTLT5503_txtRetypePassword.Enabled = enabled;
            this.TTLT5503_chkManager.Enabled = enabled;
            this.TTLT5503_chkStaff.Enabled = enabled;
            this.TTLT5503_chkSystemAdmin.Enabled = enabled;
            foreach (var c in this.TTLT5503_grpPrivilege.Controls)
            {
                if (c is CheckBox)
                {
                    ((CheckBox)c).Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Display list of users
        /// Input: none
        /// Output: list of users
        /// </summary>
        private void DisplayListUser()
        {
            // Rebinding to a new result of GetAllUsers is how every change made on this form shows
            // up in the grid.
            this.TTLT5503_grdListUser.DataSource = User.GetAllUsers();
        }

        /// <summary>
        /// Set columns of Datagrid
        /// Input: none
        /// Output: properties of columns
        /// </summary>
        private void CreateUserListColumns()
        {
            // With automatic generation off, only the three columns below appear. They map the
            // "fullname", "username" and "position" properties in that order, so column index 1 is
            // the username that other methods read.
            this.TTLT5503_grdListUser.AutoGenerateColumns = false;

            //Create Column FullName
            DataGridViewTextBoxColumn colFullName = new DataGridViewTextBoxColumn();
            colFullName.DataPropertyName = "fullname";
            colFullName.Name = "TTLT5503_grdListUser_colfullname";
            colFullName.Width = 150;
            // Header texts come from the language resources, like the form's messages.
            colFullName.HeaderText = ReadResourceElement("TTLT5503_grdListUser_colfullname");
            this.TTLT5503_grdListUser.Columns.Add(colFullName);

            //Create Column UserName
            DataGridViewTextBoxColumn colUserName = new DataGridViewTextBoxColumn();
            colUserName.DataPropertyName = "username";
            colUserName.Name = "TTLT5503_grdListUser_colusername";
            colUserName.Width = 150;
            colUserName.HeaderText = ReadResourceElement("TTLT5503_grdListUser_colusername");
            this.TTLT5503_grdListUser.Columns.Add(colUserName);

            //Create Column Position
            DataGridViewTextBoxColumn colPosition = new DataGridViewTextBoxColumn();
            colPosition.DataPropertyName = "position";
            colPosition.Name = "TTLT5503_grdListUser_colposition";
            colPosition.Width = 100;
            colPosition.HeaderText = ReadResourceElement("TTLT5503_grdListUser_colposition");
            this.TTLT5503_grdListUser.Columns.Add(colPosition);
        }


        /// <summary>
        /// Check whether a user with the given name already exists
        /// </summary>
        /// <param name="strUserName">user name to look up</param>
        /// <returns>true if the user name exists</returns>
        private bool CheckUserName(string strUserName)
        {
            // Scans every stored user and upper-cases both sides, so "admin" and "ADMIN" count as
            // the same name. Returns false when no user matches, including when there are no
            // users.
            bool exist = false;
            User[] users = User.GetAllUsers();
            foreach (User user in users)
            {
                if (user.UserName.ToUpper() == strUserName.ToUpper())
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }

        private void loadData(string userName)
        {
            // Loads the stored record for the name, then copies its fields, roles and privileges
            // into the controls.
            User user = new User(userName);
            if (user != null)
            {

                this.TTLT5503_txtUsername.Enabled = false;
                this.TTLT5503_txtUsername.Text = user.UserName;
                this.TTLT5503_txtPosition.Text = user.Position;
                this.TTLT5503_txtFullname.Text = user.FullName;
                // The stored password fills both password boxes, so Save's retype check passes
                // when the user leaves the password unchanged.
                this.TTLT5503_txtPassword.Text = user.Password;
                this.TTLT5503_txtRetypePassword.Text = user.Password;
                this.TTLT5503_chkManager.Checked = user.HasRole("Manager");
                this.TTLT5503_chkStaff.Checked = user.HasRole("Staff");
                this.TTLT5503_chkSystemAdmin.Checked = user.HasRole("System Admin");
                Privilege privilege;
                // Each privilege box is set both ways, ticked or cleared, so no tick survives from
                // the previously shown user.
                foreach (var ctrl in TTLT5503_grpPrivilege.Controls)
                {
                    if (ctrl is CheckBox)
                    {
                        privilege = new Privilege(((CheckBox)ctrl).Name);
                        if (user.Privileges.HasPrivilege(privilege))
                            ((CheckBox)ctrl).Checked = true;
                        else
                            ((CheckBox)ctrl).Checked = false;
                    }
                }
            }
        }


        
        /// <summary>
        /// A RowIndex below zero means the header row was clicked, so nothing is loaded.
        /// </summary>
        private void grdListUser_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = new DataGridViewRow();
                row = TTLT5503_grdListUser.Rows[e.RowIndex];
                loadData((string)row.Cells[1].Value);
            }
        }


        /// <summary>
        /// Rejects mismatched passwords, then deletes the stored user and adds it again from the
        /// form fields; the success message and grid refresh follow only when AddNewUser returns 1.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (TTLT5503_txtRetypePassword.Text != TTLT5503_txtPassword.Text)
            {
                MessageBox.Show(ReadResourceElement("TTLT5503_1"));
                return;
            }
            User.Delete(TTLT5503_txtUsername.Text);
            if (AddNewUser() == 1)
            {
                MessageBox.Show(ReadResourceElement("TTLT5503_2"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                DisplayListUser();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The dialog returns a string, so it is compared with the text of DialogResult.Yes.
            if (MessageBox.Show(string.Format(ReadResourceElement("TTLT5503_3"), TTLT5503_txtUsername.Text), "", WinFormsUI.MessageBox.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes.ToString())
            {
                User.Delete(TTLT5503_txtUsername.Text);
                MessageBox.Show(ReadResourceElement("TTLT5503_4"));
                DisplayListUser();
            }
        }
        /// <summary>
        /// Selects the grid row whose username cell exactly matches the username box
        /// (case-sensitive). If no row matches, row 0 is selected.
        /// </summary>
        void checkRows()
        {
            int index = 0;
            // Only the search is guarded. The selection below still needs at least one row.
            if (this.TTLT5503_grdListUser != null)
            {
                for (int i = 0; i < this.TTLT5503_grdListUser.Rows.Count; i++)
                    if (((string)this.TTLT5503_grdListUser.Rows[i].Cells[1].Value) == TTLT5503_txtUsername.Text)
                    {
                        index = i;
                        break;
                    }
            }
            TTLT5503_grdListUser.Rows[index].Selected = true;
        }

        private void TTLT5503_grdListUser_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Any cell click returns the form to view mode and ends an edit in progress; the row's
        /// user is loaded only for data rows, not for the header (RowIndex -1).
        /// </summary>
        private void TTLT5503_grdListUser_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            EnabledControl(false);
            editUser = false;
            this.TTLT5503_cmdDelete.Enabled = true;
            this.TTLT5503_cmdEdit.Enabled = true;
            this.TTLT5503_cmdSave.Enabled = false;
            this.TTLT5503_cmdNewUser.Enabled = true;
            this.TTLT5503_cmdCancel.Enabled = false;
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = new DataGridViewRow();
                row = TTLT5503_grdListUser.Rows[e.RowIndex];
                loadData((string)row.Cells[1].Value);
            }
        }


        private void TTLT5503_cmdToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked button's Name, so renaming a toolbar button in the
            // designer means updating the matching case label.
            switch (e.ClickedItem.Name.ToString())
            {
                case "TTLT5503_cmdNewUser":
                    TTLT5503_grdListUser.ClearSelection();
                    // The grid is disabled while a new user is typed, so a cell click cannot load
                    // another user over the entry; Save or Cancel enables it again.
                    TTLT5503_grdListUser.Enabled = false;
                    EnabledControl(true);
                    TTLT5503_txtUsername.Enabled = true;
                    TTLT5503_txtUsername.Focus();
                    //Clear content
                    this.TTLT5503_txtUsername.Text = "";
                    this.TTLT5503_txtFullname.Text = "";
                    this.TTLT5503_txtPosition.Text = "";
                    this.TTLT5503_txtPassword.Text = "";
                    this.TTLT5503_txtRetypePassword.Text = "";
                    this.TTLT5503_chkManager.Checked = false;
                    this.TTLT5503_chkStaff.Checked = false;
                    this.TTLT5503_chkSystemAdmin.Checked = false;
                    this.TTLT5503_cmdDelete.Enabled = false;
                    this.TTLT5503_cmdEdit.Enabled = false;
                    // Only Save and Cancel stay available during entry, and editUser keeps its
                    // false value, so Save takes the add path.
                    this.TTLT5503_cmdSave.Enabled = true;
                    this.TTLT5503_cmdCancel.Enabled = true;
                    this.TTLT5503_cmdNewUser.Enabled = false;

                    foreach (Control ctrl in this.TTLT5503_grpPrivilege.Controls)
                    {
                        if (ctrl is CheckBox)
                            ((CheckBox)ctrl).Checked = false;
                    }
                    break;

                case "TTLT5503_cmdEdit":
                    // The username box keeps the disabled state loadData gave it, so the user
                    // being edited stays identified by the same name.
                    editUser = true;
                    EnabledControl(true);
                    this.TTLT5503_cmdSave.Enabled = true;
                    this.TTLT5503_cmdCancel.Enabled = true;
                    this.TTLT5503_cmdDelete.Enabled = false;
                    this.TTLT5503_cmdNewUser.Enabled = false;
                    this.TTLT5503_cmdEdit.Enabled = false;
                    this.TTLT5503_txtFullname.Focus();
                    break;

                case "TTLT5503_cmdDelete":
                    if (MessageBox.Show(string.Format(ReadResourceElement("TTLT5503_3"), TTLT5503_txtUsername.Text), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.YesNo, WinFormsUI.MessageBox.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes.ToString())
                    {
                        // The logged-in account, as returned by frmLogin.getUser(), cannot be
                        // deleted; a warning is shown instead.
                        if (TTLT5503_txtUsername.Text == frmLogin.getUser().UserName)
                        {
                            MessageBox.Show(string.Format(ReadResourceElement("TTLT5503_12"), TTLT5503_txtUsername.Text), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Warning);
                        }
                        else
                        {
                            User.Delete(TTLT5503_txtUsername.Text);
                            MessageBox.Show(ReadResourceElement("TTLT5503_4"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                            DisplayListUser();
                            DataGridViewRow row = new DataGridViewRow();

                            // After a deletion the first remaining user is shown, which assumes at
                            // least one user is left.
                            row = TTLT5503_grdListUser.Rows[0];
                            loadData((string)row.Cells[1].Value);
                            TTLT5503_cmdCancel.Enabled = false;
                        }
                    }
                    break;

                case "TTLT5503_cmdSave":
                    // Checks run in this order, and the first failure shows its message, focuses
                    // the field and stops the save. Only the username is trimmed, so a name of
                    // spaces is rejected, while a full name of spaces passes.
                    if (TTLT5503_txtUsername.Text.Trim() == "")
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_6"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_txtUsername.Focus();
                        return;
                    }

                    if (TTLT5503_txtFullname.Text == "")
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_8"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_txtFullname.Focus();
                        return;
                    }
                    if (TTLT5503_txtPosition.Text == "")
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_9"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_txtPosition.Focus();
                        return;
                    }
                    if (TTLT5503_txtPassword.Text == "")
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_10"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_txtPassword.Focus();
                        return;
                    }
                    // Passwords must be at least 6 characters. For example, "abc12" (5) is refused
                    // and "abc123" (6) passes on to the retype check.
                    if (TTLT5503_txtPassword.Text.Length < 6)
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_11"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_txtPassword.Focus();
                        return;
                    }

                    if (TTLT5503_txtRetypePassword.Text != TTLT5503_txtPassword.Text)
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_1"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_txtRetypePassword.Focus();
                        return;
                    }
                    // At least one of the three role boxes must be ticked.
                    if (!TTLT5503_chkManager.Checked && !TTLT5503_chkStaff.Checked && !TTLT5503_chkSystemAdmin.Checked)
                    {
                        MessageBox.Show(ReadResourceElement("TTLT5503_7"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Error);
                        TTLT5503_chkStaff.Focus();
                        return;
                    }

                    if (editUser)
                    {
                        // The stored user is kept to be written back if the changed one cannot be.
                        User oldUser = new User(TTLT5503_txtUsername.Text);
                        // An edit is stored as delete-then-add under the same username, so
                        // privileges and roles are replaced as a whole, not merged.
                        User.Delete(TTLT5503_txtUsername.Text);
                        if (AddNewUserUpdate() == 1)
                        {
                            MessageBox.Show(ReadResourceElement("TTLT5503_2"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                            this.TTLT5503_cmdDelete.Enabled = true;
                            this.TTLT5503_cmdEdit.Enabled = true;
                            DisplayListUser();
                            // After rebinding, the saved user's row is selected again by username.
                            checkRows();
                            TTLT5503_cmdSave.Enabled = false;
                            TTLT5503_cmdCancel.Enabled = false;
                            TTLT5503_cmdNewUser.Enabled = true;
                            editUser = false;
                        }
                        else
                        {
                            // Writes back the record read before the delete, so a failed save
                            // leaves the user as it was.
                            oldUser.Update();
                        }
                    }
                    else
                    {
                        // A new user goes through AddNewUser, which can still refuse a name that
                        // differs from an existing one only in case.
                        if (AddNewUser() == 1)
                        {
                            MessageBox.Show(ReadResourceElement("TTLT5503_13"), this.Text, WinFormsUI.MessageBox.MessageBoxButtons.OK, WinFormsUI.MessageBox.MessageBoxIcon.Information);
                            this.TTLT5503_cmdDelete.Enabled = true;
                            this.TTLT5503_cmdEdit.Enabled = true;
                            // Enables the grid again, which the New branch disabled.
                            TTLT5503_grdListUser.Enabled = true;
                            DisplayListUser();
                            checkRows();
                            TTLT5503_cmdSave.Enabled = false;
                            TTLT5503_cmdCancel.Enabled = false;
                            TTLT5503_cmdNewUser.Enabled = true;
                        }
                    }
                    break;

                case "TTLT5503_cmdExit":
                    // Closes and disposes the form, then clears the shared static dialog field.
                    Close();
                    Dispose();
                    MessageBox = null;
                    break;

                case "TTLT5503_cmdCancel":
                    // Discards unsaved input by returning to view mode, rebinding the list and
                    // reloading the first user. This enables the grid again after New and needs at
                    // least one row.
                    TTLT5503_cmdCancel.Enabled = false;
                    TTLT5503_grdListUser.Enabled = true;
                    EnabledControl(false);
                    this.TTLT5503_cmdDelete.Enabled = true;
                    this.TTLT5503_cmdEdit.Enabled = true;
                    this.TTLT5503_cmdSave.Enabled = false;
                    this.TTLT5503_cmdNewUser.Enabled = true;
                    DisplayListUser();
                    DataGridViewRow row1 = new DataGridViewRow();

                    row1 = TTLT5503_grdListUser.Rows[0];
                    loadData((string)row1.Cells[1].Value);
                    break;
                default: break;
            }
        }

        private void TTLT5503_cmdNewUser_Click(object sender, EventArgs e)
        {

        }

        private void TTLT5503_cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the help file whose path DataLocation returns for the "HelpFile" key.
        /// </summary>
        private void TTLT5503_cmdHelp_Click(object sender, EventArgs e)
        {
            DataLocation.Location location = new DataLocation.Location();
            string strHelpPath = location.Path("HelpFile");
            Help.ShowHelp(this, strHelpPath);
        }


    }
}
