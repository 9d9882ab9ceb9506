/*
 * Drives the user management window through its one toolbar handler, passing the chosen toolbar
 * item and its owner as a real click would, and returns the texts of the boxes answered. Open
 * makes the administrator the static current user before building the form. Fill presses New and
 * fills the fields with the Staff role and one privilege box named by its type code. Tests check
 * the grid, where names are stored upper-cased in column 1, the stored users read back through
 * User, and which menus frmMain enables for a new user.
 */
using System.Linq;
using System.Windows.Forms;
using Security;
using Xunit;

namespace TTLT55.Tests
{
	/// <summary>System > user management, driven through the window's own toolbar handler on the tests' copy of the user store.</summary>
	[Collection("Program")]
	public class UserManagementTests
	{
		public UserManagementTests(ProgramFixture program) { }

		static frmUserManagement Open()
		{
			// The current user is set before the form is built; the refusal to delete ADMIN relies
			// on ADMIN being the logged-in user.
			frmLogin.setUser(new User("admin", "admin123"));
			frmUserManagement form = new frmUserManagement();
			form.Show();
			return form;
		}

		static string[] Toolbar(frmUserManagement form, string button, string answer = "OK")
		{
			ToolStripItem item = Dialogs.Get<ToolStripItem>(form, button);
			// The toolbar item's owner is the sender, as the ToolStrip raising ItemClicked would
			// pass it.
			return Dialogs.Answer(answer, () => Dialogs.Call(form, "TTLT5503_cmdToolBar_ItemClicked", item.Owner, new ToolStripItemClickedEventArgs(item))).ToArray();
		}

		static void Fill(frmUserManagement form, string userName, string fullName, string password, string privilege)
		{
			// New resets the form, so each call starts from empty fields.
			Toolbar(form, "TTLT5503_cmdNewUser");
			Dialogs.Get<TextBox>(form, "TTLT5503_txtUsername").Text = userName;
			Dialogs.Get<TextBox>(form, "TTLT5503_txtFullname").Text = fullName;
			Dialogs.Get<TextBox>(form, "TTLT5503_txtPosition").Text = "Chuyên viên";
			Dialogs.Get<TextBox>(form, "TTLT5503_txtPassword").Text = password;
			Dialogs.Get<TextBox>(form, "TTLT5503_txtRetypePassword").Text = password;
			Dialogs.Get<CheckBox>(form, "TTLT5503_chkStaff").Checked = true;
			// First throws when no privilege box has that name.
			Dialogs.Get<GroupBox>(form, "TTLT5503_grpPrivilege").Controls.OfType<CheckBox>().First(c => c.Name == privilege).Checked = true;
		}

		static DataGridViewRow Row(frmUserManagement form, string userName)
		{
			// Column 1 holds the user name, compared case-sensitively, so callers pass the
			// upper-cased form.
			return Dialogs.Get<DataGridView>(form, "TTLT5503_grdListUser").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[1].Value == userName);
		}

		static void Select(frmUserManagement form, string userName)
		{
			// A click on column 1 of the user's row, with the form as sender.
			Dialogs.Call(form, "TTLT5503_grdListUser_CellClick", form, new DataGridViewCellEventArgs(1, Row(form, userName).Index));
		}

		[Fact]
		public void ListShowsTheUsersAndAClickShowsTheirRolesAndPrivileges()
		{
			frmUserManagement form = Open();
			DataGridViewRow admin = Row(form, "ADMIN");
			Assert.Equal("Quản trị viên", admin.Cells[2].Value);
			// Unticking Manager and clearing the user cache means the click must reload the
			// administrator's roles from storage to tick it again.
			Dialogs.Get<CheckBox>(form, "TTLT5503_chkManager").Checked = false;
			AuthenticationStorage.ClearUserCache();
			Select(form, "ADMIN");
			Assert.True(Dialogs.Get<CheckBox>(form, "TTLT5503_chkManager").Checked);
			Assert.True(Dialogs.Get<GroupBox>(form, "TTLT5503_grpPrivilege").Controls.OfType<CheckBox>().All(c => c.Checked));
			form.Close();
		}

		[Fact]
		public void AddChecksTheFieldsThenSavesAUserWhoLogsInWithTheMenusOfItsRoleAndPrivileges()
		{
			frmUserManagement form = Open();
			Toolbar(form, "TTLT5503_cmdNewUser");
			// An empty new user gives message 6, a five-character password gives 11, a name
			// differing from ADMIN only in case gives 5, and a valid user gives 13 and a CLERK
			// row.
			Assert.Equal(new[] { form.ReadResourceElement("TTLT5503_6") }, Toolbar(form, "TTLT5503_cmdSave"));
			Fill(form, "clerk", "Nguyễn Văn A", "12345", "1.5");
			Assert.Equal(new[] { form.ReadResourceElement("TTLT5503_11") }, Toolbar(form, "TTLT5503_cmdSave"));
			Fill(form, "Admin", "Nguyễn Văn A", "123456", "1.5");
			Assert.Equal(new[] { form.ReadResourceElement("TTLT5503_5") }, Toolbar(form, "TTLT5503_cmdSave"));
			Fill(form, "clerk", "Nguyễn Văn A", "123456", "1.5");
			Assert.Equal(new[] { form.ReadResourceElement("TTLT5503_13") }, Toolbar(form, "TTLT5503_cmdSave"));
			Assert.NotNull(Row(form, "CLERK"));
			form.Close();

			// A user with only privilege 1.5 gets the 1.5 menu, but not the 1.1 menu or user
			// management.
			frmLogin.setUser(new User("clerk", "123456"));
			frmMain main = new frmMain();
			Dialogs.Call(main, "DisplayOrEnableControls");
			Assert.True(Dialogs.Get<ToolStripMenuItem>(main, "TTLT5501_mni15").Enabled);
			Assert.False(Dialogs.Get<ToolStripMenuItem>(main, "TTLT5501_mni11").Enabled);
			Assert.False(Dialogs.Get<ToolStripMenuItem>(main, "TTLT5501_mniUserManagement").Enabled);
		}

		[Fact]
		public void EditSavesTheChangedNamePasswordRolesAndPrivileges()
		{
			frmUserManagement form = Open();
			Fill(form, "editor", "Trần Thị B", "123456", "1.9");
			Toolbar(form, "TTLT5503_cmdSave");
			Select(form, "EDITOR");
			Toolbar(form, "TTLT5503_cmdEdit");
			Dialogs.Get<TextBox>(form, "TTLT5503_txtFullname").Text = "Trần Thị C";
			Dialogs.Get<TextBox>(form, "TTLT5503_txtPassword").Text = "654321";
			Dialogs.Get<TextBox>(form, "TTLT5503_txtRetypePassword").Text = "654321";
			Dialogs.Get<CheckBox>(form, "TTLT5503_chkManager").Checked = true;
			Dialogs.Get<GroupBox>(form, "TTLT5503_grpPrivilege").Controls.OfType<CheckBox>().First(c => c.Name == "1.10").Checked = true;
			// Saving the edit gives message 2; logging in with the new password then shows that it
			// was stored.
			Assert.Equal(new[] { form.ReadResourceElement("TTLT5503_2") }, Toolbar(form, "TTLT5503_cmdSave"));
			form.Close();

			User user = new User("editor", "654321");
			Assert.Equal("Trần Thị C", user.FullName);
			Assert.True(user.HasRole("Manager") && user.HasRole("Staff"));
			Assert.True(user.Privileges.HasPrivilege("1.9") && user.Privileges.HasPrivilege("1.10"));
			// Update writes the changed position, and exactly one stored user is EDITOR.
			user.Position = "Trưởng phòng";
			user.Update();
			Assert.Equal("Trưởng phòng", Assert.Single(User.GetAllUsers(), u => u.UserName == "EDITOR").Position);
		}

		[Fact]
		public void DeleteAsksFirstRefusesTheLoggedInUserAndRemovesAnother()
		{
			frmUserManagement form = Open();
			Fill(form, "leaver", "Lê Văn D", "123456", "1.1");
			Toolbar(form, "TTLT5503_cmdSave");
			Select(form, "LEAVER");
			// Answering No shows one box and keeps the row.
			Assert.Single(Toolbar(form, "TTLT5503_cmdDelete", "No"));
			Assert.NotNull(Row(form, "LEAVER"));
			Select(form, "ADMIN");
			// After Yes, the last box refuses to delete ADMIN, the logged-in user.
			Assert.Equal(string.Format(form.ReadResourceElement("TTLT5503_12"), "ADMIN"), Toolbar(form, "TTLT5503_cmdDelete", "Yes").Last());
			Select(form, "LEAVER");
			// Another user is removed: the last box is message 4, the row is gone, login throws,
			// and a lookup by name returns an empty UserName.
			Assert.Equal(form.ReadResourceElement("TTLT5503_4"), Toolbar(form, "TTLT5503_cmdDelete", "Yes").Last());
			Assert.Null(Row(form, "LEAVER"));
			Assert.Throws<System.Exception>(() => new User("leaver", "123456"));
			Assert.Equal("", new User("LEAVER").UserName);
			// Deleting a name that is not stored must not throw.
			Security.DataAccess.XMLStorage storage = new Security.DataAccess.XMLStorage();
			storage.Initialize();
			storage.DeleteUser("NOBODY");
			form.Close();
		}
	}
}
