/*
 * Login dialog that verifies the typed user name and password by constructing a User. The result
 * goes into a static field that other code reads through getUser after the dialog closes. When the
 * remember box is checked, the user name and a protected password are written to the registry
 * under a per-product key; otherwise those entries are blanked. Read and Write wrap that registry
 * access and both uppercase the value name, so a name written and read with the same string always
 * matches.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Language;
using TTLT55.Utils;
using Document.Business;
using WinFormsUI.MessageBox;
using Security;
using Microsoft.Win32;
using MessageBoxButtons = WinFormsUI.MessageBox.MessageBoxButtons;
using MessageBoxIcon = WinFormsUI.MessageBox.MessageBoxIcon;

namespace TTLT55
{
    public class frmLogin : Language.Language
    {
        // Fields ////////////////////////////////////////////////
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox TTLT5502_grpLogin;
        private System.Windows.Forms.Button TTLT5502_btnExit;
        private System.Windows.Forms.Button TTLT5502_btnLogin;
        private System.Windows.Forms.TextBox TTLT5502_txtPassword;
        public System.Windows.Forms.TextBox TTLT5502_txtUserName;
        private System.Windows.Forms.Label TTLT5502_lblPassword;
        private System.Windows.Forms.Label TTLT5502_lblUserName;
        private System.Windows.Forms.CheckBox chkRemberPassword;
        /// <summary>
        /// Static, so the logged-in user outlives the form. getUser returns UnknownUser until a
        /// login succeeds or setUser replaces it.
        /// </summary>
        private static User user = User.UnknownUser;
        private static WinFormsUI.MessageBox.MessageBox MessageBox = new WinFormsUI.MessageBox.MessageBox();
        private RegistryKey baseRegistryKey = Registry.LocalMachine;
        /// <summary>
        /// The key path comes from the product name in upper case: a product named "App" gives
        /// "SOFTWARE\APP". Both the root and the path can be changed through BaseRegistryKey and
        /// SubKey before Read or Write is called.
        /// </summary>
        private string subKey = "SOFTWARE\\" + Application.ProductName.ToUpper();

        // Constructors ////////////////////////////////////////////////

        public frmLogin()
        {
            InitializeComponent();            
        }
        // Static properties

        public static User getUser()
        {
            return user;
        }

        public static void setUser(User objUser)
        {
            user = objUser;
        }

        // Event handler(s)
        
        private void EF01_btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The empty checks test only Length, so a name made only of spaces passes them.
        /// </summary>
        private void EF01_btnLogin_Click(object sender, EventArgs e)
        {
            // Check input data
            if (TTLT5502_txtUserName.Text.Length == 0)
            {
                MessageBox.Show(ReadResourceElement("TTLT5502_02"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TTLT5502_txtUserName.Focus();
                return;
            }
            if (TTLT5502_txtPassword.Text.Length == 0)
            {
                MessageBox.Show(ReadResourceElement("TTLT5502_03"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TTLT5502_txtPassword.Focus();
                return;
            }
            // Verfify user login
            try
            {
                // The User constructor does the verification. If it throws, the catch shows the
                // resource message with the user name filled in, leaves the form open, and leaves
                // the user field unchanged.
                user = new User(TTLT5502_txtUserName.Text, TTLT5502_txtPassword.Text);

                // The registry is updated only for a known user. The Close below runs whether or
                // not the result is UnknownUser.
                if (user != User.UnknownUser)
                {
                    // Lưu lại thông tin đăng nhập
                    if (chkRemberPassword.Checked)
                    {
                        this.Write("IsRemenberUser", "1");
                        this.Write("CurrentUser", TTLT5502_txtUserName.Text);
                        // The password is kept protected for the Windows user (DPAPI), never as typed.
                        this.Write("CurrentPass", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(TTLT5502_txtPassword.Text), null, DataProtectionScope.CurrentUser)));
                    }
                    else
                    {
                        // Clearing writes empty strings rather than deleting the values.
                        this.Write("IsRemenberUser", "0");
                        this.Write("CurrentUser", "");
                        this.Write("CurrentPass", "");
                    }
                }
                this.Close();
            }
            catch (Exception)
            {
                // logon failed
                MessageBox.Show(string.Format(this.ReadResourceElement("TTLT5502_04"), TTLT5502_txtUserName.Text),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // Properties
        
         public RegistryKey BaseRegistryKey
        {
            get
            {
                return baseRegistryKey;
            }
            set
            {
                baseRegistryKey = value;
            }
        }
        public string SubKey
        {
            get
            {
                return subKey;
            }
            set
            {
                subKey = value;
            }
        }

        // Methods
        public string Read(string KeyName)
        {
            // The key is opened read-only. The method returns null when the key is missing, when
            // the value is missing, or when the value is not a string, since that cast throws and
            // is caught. The finally block closes the key on every path after it opens.
            RegistryKey appKey = baseRegistryKey.OpenSubKey(subKey);
            // If the RegistryKey exists I get its value
            // or null is returned.
            if (appKey == null)
            {
                return null;
            }
            try
            {
                return (string)appKey.GetValue(KeyName.ToUpper());
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                appKey.Close();
            }
        }

        // Write a new value in the current key
        public bool Write(string KeyName, object Value)
        {
            // The name is uppercased, so "CurrentPass" is stored as "CURRENTPASS". Any exception,
            // such as lack of write access to the root key, returns false instead of propagating,
            // and the login handler does not check the result.
            try
            {
                // Setting
                // I have to use CreateSubKey 
                // (create or open it if already exits), 
                // 'cause OpenSubKey open a subKey as read-only
                RegistryKey appKey = baseRegistryKey.CreateSubKey(subKey);
                // Save the value
                appKey.SetValue(KeyName.ToUpper(), Value);
                appKey.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Disposes the designer container only when it exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The login button is the AcceptButton and exit is the CancelButton, so Enter and Escape
        /// trigger them. The remember box starts checked, so credentials are saved unless the user
        /// clears it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.TTLT5502_grpLogin = new System.Windows.Forms.GroupBox();
            this.chkRemberPassword = new System.Windows.Forms.CheckBox();
            this.TTLT5502_btnExit = new System.Windows.Forms.Button();
            this.TTLT5502_btnLogin = new System.Windows.Forms.Button();
            this.TTLT5502_txtPassword = new System.Windows.Forms.TextBox();
            this.TTLT5502_txtUserName = new System.Windows.Forms.TextBox();
            this.TTLT5502_lblPassword = new System.Windows.Forms.Label();
            this.TTLT5502_lblUserName = new System.Windows.Forms.Label();
            this.TTLT5502_grpLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5502_grpLogin
            // 
            this.TTLT5502_grpLogin.Controls.Add(this.chkRemberPassword);
            this.TTLT5502_grpLogin.Controls.Add(this.TTLT5502_btnExit);
            this.TTLT5502_grpLogin.Controls.Add(this.TTLT5502_btnLogin);
            this.TTLT5502_grpLogin.Controls.Add(this.TTLT5502_txtPassword);
            this.TTLT5502_grpLogin.Controls.Add(this.TTLT5502_txtUserName);
            this.TTLT5502_grpLogin.Controls.Add(this.TTLT5502_lblPassword);
            this.TTLT5502_grpLogin.Controls.Add(this.TTLT5502_lblUserName);
            this.TTLT5502_grpLogin.Location = new System.Drawing.Point(4, 1);
            this.TTLT5502_grpLogin.Name = "TTLT5502_grpLogin";
            this.TTLT5502_grpLogin.Size = new System.Drawing.Size(324, 144);
            this.TTLT5502_grpLogin.TabIndex = 1;
            this.TTLT5502_grpLogin.TabStop = false;
            // 
            // chkRemberPassword
            // 
            this.chkRemberPassword.AutoSize = true;
            this.chkRemberPassword.Checked = true;
            this.chkRemberPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemberPassword.Location = new System.Drawing.Point(106, 83);
            this.chkRemberPassword.Name = "chkRemberPassword";
            this.chkRemberPassword.Size = new System.Drawing.Size(182, 17);
            this.chkRemberPassword.TabIndex = 12;
            this.chkRemberPassword.Text = "Ghi nhớ mật khẩu khi đăng nhập";
            this.chkRemberPassword.UseVisualStyleBackColor = true;
            // 
            // TTLT5502_btnExit
            // 
            this.TTLT5502_btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.TTLT5502_btnExit.Location = new System.Drawing.Point(240, 111);
            this.TTLT5502_btnExit.Name = "TTLT5502_btnExit";
            this.TTLT5502_btnExit.Size = new System.Drawing.Size(72, 23);
            this.TTLT5502_btnExit.TabIndex = 11;
            this.TTLT5502_btnExit.Text = "Thoát";
            this.TTLT5502_btnExit.UseVisualStyleBackColor = true;
            this.TTLT5502_btnExit.Click += new System.EventHandler(this.EF01_btnExit_Click);
            // 
            // TTLT5502_btnLogin
            // 
            this.TTLT5502_btnLogin.Location = new System.Drawing.Point(154, 111);
            this.TTLT5502_btnLogin.Name = "TTLT5502_btnLogin";
            this.TTLT5502_btnLogin.Size = new System.Drawing.Size(72, 23);
            this.TTLT5502_btnLogin.TabIndex = 10;
            this.TTLT5502_btnLogin.Text = "Đăng nhập";
            this.TTLT5502_btnLogin.UseVisualStyleBackColor = true;
            this.TTLT5502_btnLogin.Click += new System.EventHandler(this.EF01_btnLogin_Click);
            // 
            // TTLT5502_txtPassword
            // 
            this.TTLT5502_txtPassword.Location = new System.Drawing.Point(106, 56);
            this.TTLT5502_txtPassword.Name = "TTLT5502_txtPassword";
            this.TTLT5502_txtPassword.Size = new System.Drawing.Size(206, 20);
            this.TTLT5502_txtPassword.TabIndex = 9;
            this.TTLT5502_txtPassword.UseSystemPasswordChar = true;
            // 
            // TTLT5502_txtUserName
            // 
            this.TTLT5502_txtUserName.Location = new System.Drawing.Point(106, 20);
            this.TTLT5502_txtUserName.Name = "TTLT5502_txtUserName";
            this.TTLT5502_txtUserName.Size = new System.Drawing.Size(206, 20);
            this.TTLT5502_txtUserName.TabIndex = 8;
            // 
            // TTLT5502_lblPassword
            // 
            this.TTLT5502_lblPassword.Location = new System.Drawing.Point(8, 59);
            this.TTLT5502_lblPassword.Name = "TTLT5502_lblPassword";
            this.TTLT5502_lblPassword.Size = new System.Drawing.Size(87, 17);
            this.TTLT5502_lblPassword.TabIndex = 7;
            this.TTLT5502_lblPassword.Text = "Mật khẩu";
            // 
            // TTLT5502_lblUserName
            // 
            this.TTLT5502_lblUserName.Location = new System.Drawing.Point(6, 23);
            this.TTLT5502_lblUserName.Name = "TTLT5502_lblUserName";
            this.TTLT5502_lblUserName.Size = new System.Drawing.Size(94, 17);
            this.TTLT5502_lblUserName.TabIndex = 6;
            this.TTLT5502_lblUserName.Text = "Tên đăng nhập";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.TTLT5502_btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.TTLT5502_btnExit;
            this.ClientSize = new System.Drawing.Size(331, 157);
            this.Controls.Add(this.TTLT5502_grpLogin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đăng nhập hệ thống";
            this.TopMost = true;
            this.TTLT5502_grpLogin.ResumeLayout(false);
            this.TTLT5502_grpLogin.PerformLayout();
            this.ResumeLayout(false);

        }          
    }
}
