/*
 * Main MDI window of the program. On load it signs the user in, either silently from credentials
 * remembered in the registry or through the login dialog, and closes itself when no user results.
 * DisplayOrEnableControls then turns each admin and document menu item on or off from the current
 * user's function codes and privileges, and it runs again whenever the user may have changed. All
 * document menu items share one click handler that passes the item's Tag to the data entry form,
 * while each admin item opens its own modal dialog. A one-second timer keeps the status bar clock
 * current, and a small registry helper reads and writes values under the product's subkey.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Language;
using WinFormsUI.MessageBox;
using Microsoft.Win32;
using DataLocation;
using MessageBox = WinFormsUI.MessageBox.MessageBox;
using MessageBoxButtons = WinFormsUI.MessageBox.MessageBoxButtons;
using MessageBoxIcon = WinFormsUI.MessageBox.MessageBoxIcon;
namespace TTLT55
{
	public partial class frmMain : Language.Language
	{
		private System.Windows.Forms.Timer Clock;
		private System.Windows.Forms.StatusStrip TTLT5501_staMain;
		private System.Windows.Forms.ToolStripStatusLabel itemLoggedUser;
		private System.Windows.Forms.ToolStripStatusLabel itemCurrentDate;
		/// <summary>
		/// Shared by every frmMain instance. Because the field has the same name as the aliased
		/// type, each MessageBox.Show call below goes through this instance, and Show returns the
		/// chosen button as a string that the code compares with "Yes".
		/// </summary>
		private static MessageBox MessageBox = new MessageBox();
		private System.Windows.Forms.MenuStrip TTLT5501_mnuMain;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniSystemAdmin;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniConfiguaration;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniUserManagement;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniApplicationTemplate;
		
		private System.Windows.Forms.ToolStripSeparator TTLT5501_mniSep01;
		private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniLogin;
		private System.Windows.Forms.ToolStripSeparator TTLT5501_mniSep02;
		private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniExit;
		private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniFilingManagement;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniApplicationsManagement;
		private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniWindows;
		private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniHelp;
		private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniAbout;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniHelpOffline;
		private System.Windows.Forms.ToolStrip TTLT5501_tbrMain;
		private System.Windows.Forms.ToolStripButton TTLT5501_cmdFilingManagement;
		private System.Windows.Forms.ToolStripButton TTLT5501_cmdStatistic;
		private System.Windows.Forms.ToolStripButton TTLT5501_cmdTool;
		private System.Windows.Forms.ToolStripButton TTLT5501_cmdHelp;
		private System.Windows.Forms.ToolStripButton TTLT5501_cmdExit;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniDocumentConfig;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni11;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni11_1;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni11_2;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni12;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni14;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni15;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni17;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni18;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniBanSaoVanban;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni13;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni16;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniDanhMucQuyenHan;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniDanhMucChucVu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni19;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni110;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni111;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni112;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni113;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni114;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni115;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni116;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni117;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni118;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni119;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mni131;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniWindowCloseAll;
        private System.Windows.Forms.ToolStripMenuItem TTLT5501_mniDanhMucNoiDen;
		/// <summary>
		/// InitializeComponent must run before the timer starts, so the status strip exists by the
		/// time the first Tick writes to it.
		/// </summary>
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// A Windows Forms timer raises Tick on the UI thread, so Timer_Tick can update the
			// status strip directly; the 1000 ms interval gives a once-per-second clock.
			Clock = new System.Windows.Forms.Timer();
			Clock.Interval=1000;
			Clock.Tick += new System.EventHandler(this.Timer_Tick);
			Clock.Start();
		}

		public void Timer_Tick(object sender, EventArgs eArgs)
		{
			// Items[1] is itemCurrentDate, the second label added to the status strip. The format
			// uses a 12-hour hour with an AM/PM designator, so 14:05:09 shows as 02:05:09 followed
			// by the culture's PM designator.
			TTLT5501_staMain.Items[1].Text=ReadResourceElement("TTLT5501_Date")+string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", DateTime.Now);
		}		
        #region Registry     
        /// <summary>
        /// Defaults to HKEY_LOCAL_MACHINE. Together with SubKey it fixes where Read and Write look,
        /// and both can be reassigned before use.
        /// </summary>
        private Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.Registry.LocalMachine;
        /// <summary>
        /// Set backup registry key
        /// </summary>
        public Microsoft.Win32.RegistryKey BaseRegistryKey
        {
            get { return baseRegistryKey; }
            set { baseRegistryKey = value; }
        }
        /// <summary>
        /// Built from the upper-cased product name, so the registry path follows any change to the
        /// product name.
        /// </summary>
        private string subKey = "SOFTWARE\\" + Application.ProductName.ToUpper();
        /// <summary>
        /// Set user application's sub key
        /// </summary>
        public string SubKey
        {
            get { return subKey; }
            set { subKey = value; }
        }
        /// <summary>
        /// Read a key in user application's sub key
        /// </summary>
        /// <param name="KeyName">Name of key (Default value when KeyName is Null)</param>
        /// <returns>Value of key is readed</returns>
        public string Read(string KeyName)
        {
            // The subkey is opened read-only here; if it is missing, the method returns null
            // without reading any value.
            RegistryKey appKey = baseRegistryKey.OpenSubKey(subKey);
            if (appKey == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // Value names are upper-cased on both read and write, so the caller's casing
                    // does not matter. An absent value casts to null. A value that is not a string
                    // fails the cast, and a null KeyName fails at ToUpper; both are caught and
                    // also give null.
                    return (string)appKey.GetValue(KeyName.ToUpper());
                }
                catch (Exception)
                {
                    return null;
                }
                finally
                {
                    // Runs on every path once the subkey has opened, including the return inside
                    // the try.
                    appKey.Close();
                }
            }
        }

        /// <summary>
        /// Write a key in user application's sub key
        /// </summary>
        /// <param name="KeyName">Name of Key (Default value when KeyName is Null)</param>
        /// <param name="Value">Value of Key</param>
        /// <returns>True if succedded</returns>
        public bool Write(string KeyName, object Value)
        {
            // CreateSubKey opens the subkey or creates it if absent, so the first write also makes
            // the key. Any failure, such as missing write access or a null KeyName, returns false
            // instead of throwing.
            try
            {
                //Setting
                RegistryKey appKey = baseRegistryKey.CreateSubKey(subKey);
                //Save 
                appKey.SetValue(KeyName.ToUpper(), Value);
                appKey.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }     
		#endregion

		/// <summary>
		/// Runs before the window is shown; the "Unknown" user text stays until a sign-in succeeds.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			TTLT5501_staMain.Items[0].Text=ReadResourceElement("TTLT5501_User")+"Unknown";
			TTLT5501_staMain.Items[1].Text=ReadResourceElement("TTLT5501_Date")+string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", DateTime.Now);;
			frmLogin frm = new frmLogin();
			// Only the exact string "1" turns on silent sign-in; a missing value reads as null and
			// goes to the dialog.
			if (Read("IsRemenberUser") == "1")
			{ 
				// An absent CurrentPass makes Convert.FromBase64String throw on null, and bad
				// Base64 or a failed Unprotect also throw. Each of these lands in the catch and
				// falls back to the dialog.
				try
				{
					// The login window keeps the password protected for the Windows user (DPAPI).
					string pass = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Read("CurrentPass")), null, DataProtectionScope.CurrentUser));
					// Sets the user on frmLogin's static state without the dialog; everything
					// after this reads it back through frmLogin.getUser.
					frmLogin.setUser(new Security.User(Read("CurrentUser"), pass));
				}
				catch (Exception)
				{
					// The remembered login no longer holds, for example after a password change.
					frm.ShowDialog();
				}
			}
			else
			{
				frm.ShowDialog();		
			}
			// Both paths meet here. Cancelling the dialog or failing the remembered login leaves
			// UnknownUser, and the window closes. Close raises FormClosing, so the exit question
			// still appears; answering No keeps the window open with controls set for UnknownUser.
			if (frmLogin.getUser()==Security.User.UnknownUser) 
			{
				frm.Close();
				frm.Dispose();
				Close();
				return;
			}
			// Permissions are applied only once the user is known, because DisplayOrEnableControls
			// reads frmLogin.getUser().
			TTLT5501_staMain.Items[0].Text=ReadResourceElement("TTLT5501_User")+frmLogin.getUser().UserName;	
			DisplayOrEnableControls();
		}

		//Filing process
		private void TTLT5501_cmdFilingManagement_Click(object sender, System.EventArgs e)
		{
			// Opened as a non-modal MDI child of this container, so several can be open at once
			// and the Windows menu lists them.
			frmDocumentManagement frm=new frmDocumentManagement();
			frm.MdiParent=this;
			frm.Show();
		}

		//Config for system
		private void TTLT5501_mniConfiguaration_Click(object sender, System.EventArgs e)
		{
			// Modal: the main window waits until the configuration dialog closes.
			frmConfiguration frm = new frmConfiguration();
			frm.ShowDialog();
		}

		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// This prompt runs on every close path, including the menu and toolbar exit items and
			// the Close called from Load.
			if (MessageBox.Show(ReadResourceElement("TTLT5501_1"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question)=="Yes")
			{
				e.Cancel=false;
				MessageBox=null;
			}
			else
			{
				// Cancelling keeps the window open and reapplies the current user's permissions.
				e.Cancel=true;
				DisplayOrEnableControls();
			}
		}

		private void TTLT5501_mniUserManagement_Click(object sender, System.EventArgs e)
		{
				frmUserManagement frm=new frmUserManagement();
				frm.ShowDialog();
		}

		private void TTLT5501_cmdHelp_Click(object sender, System.EventArgs e)
		{
			
		}

		private void TTLT5501_mniApplicationTemplate_Click(object sender, System.EventArgs e)
		{
				frmShortCharacter frm=new frmShortCharacter();
				frm.ShowDialog();
		}

		private void TTLT5501_cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void TTLT5501_mniDocumentConfig_Click(object sender, System.EventArgs e)
		{
			frmDocumentConfig frm=new frmDocumentConfig();
			frm.ShowDialog();
		}

      
        private void TTLT5501_mniItem_Click(object sender, System.EventArgs e)
        {
            // The Tag set on each document menu item, such as "1.3.1" for the item numbered 1.3.1,
            // selects what frmDataEntry opens. The sender must be a ToolStripMenuItem with a
            // non-null Tag.
            frmDataEntry frm = new frmDataEntry(((ToolStripMenuItem)sender).Tag.ToString());
            // Gives the entry form a reference to this main window through its Tag.
            frm.Tag = this;
            frm.ShowDocument();
        }

        private void frmMain_MaximumSizeChanged(object sender, System.EventArgs e)
        {
            MessageBox.Show(ReadResourceElement("TTLT5501_1"),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
        }

		private void TTLT5501_mniLogin_Click(object sender, System.EventArgs e)
		{
			frmLogin frm=new frmLogin();
			frm.ShowDialog();
			// The status text and permissions refresh after the dialog closes whatever its
			// outcome, so the menus match whichever user frmLogin now holds.
			TTLT5501_staMain.Items[0].Text=ReadResourceElement("TTLT5501_User")+frmLogin.getUser().UserName;				
			DisplayOrEnableControls();
		}

		private void TTLT5501_mniDanhMucQuyenHan_Click(object sender, System.EventArgs e)
		{
			frmDanhmuc_QuyenHan frm=new frmDanhmuc_QuyenHan();
 
			frm.ShowDialog();

		}

		private void TTLT5501_mniDanhMucChucVu_Click(object sender, System.EventArgs e)
		{
			frmDanhMuc_Chucvu frm=new frmDanhMuc_Chucvu();
			frm.ShowDialog();

		}

		private void TTLT5501_mniAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout frm =new frmAbout();
			frm.ShowDialog();

			
		}

		private void TTLT5501_mniExit_Click(object sender, System.EventArgs e)
		{
			this.Close();

		}

      

		private void TTLT5501_mniHelpOffline_Click(object sender, System.EventArgs e)
		{
			DataLocation.Location lct=new DataLocation.Location();
			// The help file path comes from DataLocation under the name "HelpFile". The viewer
			// opens the table of contents, with "Gioithieu1.htm" passed as the navigation
			// parameter.
			string strPath=lct.Path("HelpFile");
			Help.ShowHelp(this, strPath, HelpNavigator.TableOfContents, "Gioithieu1.htm");
		}
        private void DisplayOrEnableControls()
        {            
            // Each admin item is enabled by CheckFunction on its own function code, evaluated
            // against the user frmLogin holds at the time of the call.
            TTLT5501_mniConfiguaration.Enabled = frmLogin.getUser().CheckFunction("FSA100");
            TTLT5501_mniUserManagement.Enabled = frmLogin.getUser().CheckFunction("FSA110");
            TTLT5501_mniApplicationTemplate.Enabled = frmLogin.getUser().CheckFunction("FSA120");
            TTLT5501_mniDocumentConfig.Enabled = frmLogin.getUser().CheckFunction("FSA130");
            TTLT5501_mniDanhMucQuyenHan.Enabled = frmLogin.getUser().CheckFunction("FSA140");
            TTLT5501_mniDanhMucChucVu.Enabled = frmLogin.getUser().CheckFunction("FSA150");

            // Document items are gated by HasPrivilege on the same string as the item's Tag in the
            // designer. A new document menu item therefore needs both a Tag and a matching line
            // here, or its enabled state is never set from privileges.
            TTLT5501_mniBanSaoVanban.Enabled = frmLogin.getUser().Privileges.HasPrivilege("3.1");
            TTLT5501_mni11.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.1");
            TTLT5501_mni11_1.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.1.1");
            TTLT5501_mni11_2.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.1.2");
            TTLT5501_mni12.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.2");
            TTLT5501_mni13.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.3");
            TTLT5501_mni131.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.3.1");
            TTLT5501_mni14.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.4");
            TTLT5501_mni15.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.5");
            TTLT5501_mni16.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.6");
            TTLT5501_mni17.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.7");
            TTLT5501_mni18.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.8");
            TTLT5501_mni19.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.9");
            TTLT5501_mni110.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.10");
            TTLT5501_mni111.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.11");
            TTLT5501_mni112.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.12");
            TTLT5501_mni113.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.13");
            TTLT5501_mni114.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.14");
            TTLT5501_mni115.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.15");
            TTLT5501_mni116.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.16");
            TTLT5501_mni117.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.17");
            TTLT5501_mni118.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.18");
            TTLT5501_mni119.Enabled = frmLogin.getUser().Privileges.HasPrivilege("1.19");
        }
        private void TTLT5501_mniWindowCloseAll_Click(object sender, EventArgs e)
        {
            // The confirmation is shown only when at least one child window is open.
            if (this.MdiChildren.Length > 0)
            {
                if (MessageBox.Show("Bạn có chắc chắn đóng tất cả cửa sổ không?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == "Yes")
                {
                    // MdiChildren returns an array, so closing forms during the loop does not
                    // alter what is being iterated.
                    foreach (Form f in this.MdiChildren)
                    {
                        f.Close();
                    }
                }
            }
        }

        private void TTLT5501_mniDanhMucNoiDen_Click(object sender, EventArgs e)
        {
            frmManageNoiDen frm = new frmManageNoiDen();
            frm.ShowDialog();
        }
	}
}
