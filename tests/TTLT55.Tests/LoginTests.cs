/*
 * Tests logging in two ways: by constructing User directly, checking the stored name, role,
 * privilege and function of the administrator, and through the login window. There, each missing
 * or wrong field gives one message box, a right login with remember ticked gives none, and the
 * stored password differs from the typed one. A main window that shares the login window's SubKey
 * then loads the remembered user and its menus, and a remembered password that fails brings the
 * login window back.
 */
using System;
using System.Windows.Forms;
using Security;
using Xunit;

namespace TTLT55.Tests
{
	[Collection("Program")]
	public class LoginTests
	{
		public LoginTests(ProgramFixture program) { }

		[Fact]
		public void AdministratorLogsInWithRolesPrivilegesAndFunctionsAndAWrongPasswordIsRefused()
		{
			User user = new User("admin", "admin123");
			// The user name comes back upper-cased from the lowercase login.
			Assert.Equal("ADMIN", user.UserName);
			Assert.True(user.HasRole("System Admin"));
			Assert.True(user.Privileges.HasPrivilege("1.19"));
			Assert.True(user.CheckFunction("FSA100"));
			// Assert.Throws requires exactly System.Exception, not a subclass.
			Assert.Throws<Exception>(() => new User("admin", "wrong-password"));
		}

		[Fact]
		public void LoginWindowChecksItsFieldsAndRemembersTheUserForTheMainWindowsNextStart()
		{
			const string key = "SOFTWARE\\TTLT55.TESTS";
			frmLogin login = new frmLogin();
			login.SubKey = key;
			Action clickLogin = () => Dialogs.Click(login, "EF01_btnLogin_Click");
			Assert.Equal(new[] { login.ReadResourceElement("TTLT5502_02") }, Dialogs.Answer("OK", clickLogin));
			Dialogs.Get<TextBox>(login, "TTLT5502_txtUserName").Text = "admin";
			Assert.Equal(new[] { login.ReadResourceElement("TTLT5502_03") }, Dialogs.Answer("OK", clickLogin));
			Dialogs.Get<TextBox>(login, "TTLT5502_txtPassword").Text = "wrong-password";
			Assert.Equal(new[] { string.Format(login.ReadResourceElement("TTLT5502_04"), "admin") }, Dialogs.Answer("OK", clickLogin));
			Dialogs.Get<TextBox>(login, "TTLT5502_txtPassword").Text = "admin123";
			Dialogs.Get<CheckBox>(login, "chkRemberPassword").Checked = true;
			Assert.Empty(Dialogs.Answer("OK", clickLogin));
			Assert.Equal("ADMIN", frmLogin.getUser().UserName);
			// The remembered password is stored in a form other than the typed text.
			Assert.NotEqual("admin123", login.Read("CurrentPass"));

			// Clears the static current user so that frmMain_Load has to take the user from the
			// store under the shared key.
			frmLogin.setUser(User.UnknownUser);
			frmMain main = new frmMain();
			main.SubKey = key;
			Dialogs.Click(main, "frmMain_Load");
			Assert.Equal(main.ReadResourceElement("TTLT5501_User") + "ADMIN", Dialogs.Get<StatusStrip>(main, "TTLT5501_staMain").Items[0].Text);
			foreach (string menu in new[] { "TTLT5501_mniConfiguaration", "TTLT5501_mniUserManagement", "TTLT5501_mniDanhMucChucVu", "TTLT5501_mni11_1", "TTLT5501_mni119", "TTLT5501_mniBanSaoVanban" })
				Assert.True(Dialogs.Get<ToolStripMenuItem>(main, menu).Enabled, menu);

			// A remembered password that no longer logs in (here one kept as typed) brings the login window back.
			main.Write("CurrentPass", "admin123");
			frmLogin.setUser(User.UnknownUser);
			bool asked = false;
			// Yes answers the message box; any other modal window is passed to the callback, which
			// records whether it is the login window and closes it so that the load can return.
			Dialogs.Answer("Yes", () => Dialogs.Click(main, "frmMain_Load"), box => { asked |= box is frmLogin; box.Close(); });
			// The load starts the main window's clock; it is stopped so that it does not keep
			// ticking after the test.
			Dialogs.Get<Timer>(main, "Clock").Stop();
			Assert.True(asked);
		}
	}
}
