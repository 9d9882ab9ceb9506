using System;
using Security;
using Xunit;

namespace TTLT55.Tests
{
	[Collection("Program")]
	public class LoginTests
	{
		public LoginTests(ProgramFixture program) { }

		[Fact]
		public void AdministratorLogsInWithRolesPrivilegesAndFunctions()
		{
			User user = new User("admin", "admin123");
			Assert.Equal("ADMIN", user.UserName);
			Assert.True(user.HasRole("System Admin"));
			Assert.True(user.Privileges.HasPrivilege("1.19"));
			Assert.True(user.CheckFunction("FSA100"));
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			Assert.Throws<Exception>(() => new User("admin", "wrong-password"));
		}
	}
}
