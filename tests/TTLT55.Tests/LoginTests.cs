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
			Assert.Equal("ADMIN", user.UserName);
			Assert.True(user.HasRole("System Admin"));
			Assert.True(user.Privileges.HasPrivilege("1.19"));
			Assert.True(user.CheckFunction("FSA100"));
			Assert.Throws<Exception>(() => new User("admin", "wrong-password"));
		}

		[Fact]
		public void LoginWindowChecksItsFieldsThenTheMainWindowEnablesTheAdministratorsMenus()
		{
			frmLogin login = new frmLogin();
			Dialogs.Get<CheckBox>(login, "chkRemberPassword").Checked = false;
			Action clickLogin = () => Dialogs.Click(login, "EF01_btnLogin_Click");
			Assert.Equal(new[] { login.ReadResourceElement("TTLT5502_02") }, Dialogs.Answer("OK", clickLogin));
			Dialogs.Get<TextBox>(login, "TTLT5502_txtUserName").Text = "admin";
			Assert.Equal(new[] { login.ReadResourceElement("TTLT5502_03") }, Dialogs.Answer("OK", clickLogin));
			Dialogs.Get<TextBox>(login, "TTLT5502_txtPassword").Text = "wrong-password";
			Assert.Equal(new[] { string.Format(login.ReadResourceElement("TTLT5502_04"), "admin") }, Dialogs.Answer("OK", clickLogin));
			Dialogs.Get<TextBox>(login, "TTLT5502_txtPassword").Text = "admin123";
			Assert.Empty(Dialogs.Answer("OK", clickLogin));
			Assert.Equal("ADMIN", frmLogin.getUser().UserName);

			frmMain main = new frmMain();
			Dialogs.Call(main, "DisplayOrEnableControls");
			foreach (string menu in new[] { "TTLT5501_mniConfiguaration", "TTLT5501_mniUserManagement", "TTLT5501_mniDanhMucChucVu", "TTLT5501_mni11_1", "TTLT5501_mni119", "TTLT5501_mniBanSaoVanban" })
				Assert.True(Dialogs.Get<ToolStripMenuItem>(main, menu).Enabled, menu);
		}
	}
}
