using System;
using System.Collections;
using System.Data;
using DataLocation;
using Security;
using Security.Cryptography;
using Security.DataAccess;

namespace Security.DataAccess
{
	/// <summary class="XMLStorage">
	/// This class will be used to get data from the XML file
	/// </summary>
	public class XMLStorage : IAuthenticationStorage
	{
	
		#region Members
	
		private DataView dv;
		private string xmlFile;
		private string xsdFile;
		private EFDatabase efDatabase;
		#endregion

		#region Methods

		/// <summary>
		/// This method Initializes a table
		/// </summary>
		public void Initialize()
		{
			xsdFile = new Location().Path("UserPath");
			xmlFile = new Location().Path("UserXml");
			efDatabase = new EFDatabase(xmlFile, xsdFile);
		}

		/// <summary>
		/// This method creates a new user
		/// </summary>
		/// <param name="userName">Used to specify the username</param>
		public User NewUser(string userName)
		{
			User user = new User();
			user.UserName = userName;
			return user;
		}
		
		/// <summary>
		/// This method used to Load a user from XML file
		/// </summary>
		/// <param name="user">used to receive the loaded user data</param>
		/// <param name="userName">used to specify the username</param>
		public void LoadUser(User user, string userName)
		{
			Cryptographer c = new Cryptographer();			
			dv = efDatabase.SetDataView("user", "");
			dv.RowFilter = string.Format("username='{0}'", c.Encrypt(userName.ToUpper()));
			if(dv.Count <= 0)
				return;
			user.FullName = c.Decrypt(dv[0]["fullname"].ToString());
			user.UserName = c.Decrypt(dv[0]["username"].ToString());
			user.Password = c.Decrypt(dv[0]["password"].ToString());
			user.Position = c.Decrypt(dv[0]["position"].ToString());
			user.Roles.Items = this.LoadUserRoles(user.UserName);
			user.Privileges.Items = LoadUserPrivileges(user.UserName);
		}
				
		/// <summary>
		/// This method used to authenticate a user from the XML file
		/// </summary>
		/// <param name="userName">used to specify the username</param>
		/// <param name="password">used to specify the password</param>
		public User Authenticate(string userName, string password)
		{
			Cryptographer c = new Cryptographer();			
			dv = efDatabase.SetDataView("user", "username");
			dv.RowFilter = string.Format("username='{0}' and password='{1}'", c.Encrypt(userName.ToUpper() ), c.Encrypt(password) );
			if(dv.Count <= 0)
				return User.UnknownUser;
			User user = new User();
			user.UserName = c.Decrypt(dv[0]["username"].ToString() );
			user.Password = c.Decrypt(dv[0]["password"].ToString() );
			user.FullName = c.Decrypt(dv[0]["fullname"].ToString() );
			user.Position = c.Decrypt(dv[0]["position"].ToString() );
			dv.Dispose();
			user.Roles.Load(user.UserName);
			user.Privileges.Load(user.UserName);
			return user;
		}
		
		/// <summary>
		/// This method updates the user to the XML file
		/// </summary>
		/// <param name="user">used to specify an object of the type User</param>
		public void UpdateUser(User user)
		{
			efDatabase.DeleteRow(user.UserName.ToUpper());
			efDatabase.AddNewUser(user);
		}

		/// <summary>
		/// This method is used to Delete and user
		/// </summary>
		/// <param name="userName">used to specify the username</param>
		public void DeleteUser(string userName)
		{
			efDatabase.DeleteRow( userName.ToUpper() );
		}

		/// <summary>
		/// This method is used to get all the users
		/// </summary>
		public User[] GetAllUsers()
		{
			Cryptographer c = new Cryptographer();			
			DataView dv = efDatabase.SetDataView("user", "");
			ArrayList userArr = new ArrayList();
			foreach (DataRowView row in dv)
			{
				User user = new User();
				user.FullName = c.Decrypt( row["fullname"].ToString() );
				user.UserName = c.Decrypt( row["username"].ToString() );
				user.Password = c.Decrypt( row["password"].ToString() );
				user.Position = c.Decrypt( row["position"].ToString() );
				userArr.Add(user);
			}
			foreach (User user in userArr)
			{
				user.Load();
			}
			return (User[])userArr.ToArray( typeof(User) );
		}

		/// <summary>
		/// This method will load a role from the XML file using either the rold Id or the role name
		/// </summary>
		public void LoadRole(Role role, int roleId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void LoadRole(Privilege privilege, int privilegeId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void LoadRole(Role role, string roleName)
		{
			role.RoleName = roleName;
		}

		public void LoadPrivilege(Privilege privilege, string privilegeName)
		{
			privilege.PrivilegeName = privilegeName;
		}

		/// <summary>
		/// This method loads a choosen user's roles
		/// </summary>
		/// <param name="userName">used to specify the username</param>
		public Role[] LoadUserRoles(string userName)
		{
			Cryptographer c = new Cryptographer();			
			DataView dv = efDatabase.SetDataView("user", "username");
			dv.RowFilter = string.Format("username='{0}'", c.Encrypt(userName) );
			DataRowView row = dv[0];
			DataView rolesView = row.CreateChildView("user_role");
			ArrayList rolesArr = new ArrayList();
			foreach (DataRowView roleRow in rolesView)
			{
				Role role = new Role();
				role.RoleName = roleRow["role_Column"].ToString();
				rolesArr.Add(role);
			}
			foreach (Role role in rolesArr)
			{
				role.Load();
			}
			return (Role[])rolesArr.ToArray( typeof(Role) );
		}

		public Function[] GetAllFunctions(string roleName)
		{
			DataView dv = efDatabase.SetDataView("Function" ,"role");
			dv.RowFilter = string.Format("role='{0}'", roleName == null ? null : roleName.Replace("'", "''"));
			ArrayList functionsArr = new ArrayList();
			foreach (DataRowView funRow in dv)
			{
				Function fun = new Function();
				fun.FunctionCode = funRow["functioncode"].ToString();
				functionsArr.Add(fun);
			}
			return (Function[])functionsArr.ToArray( typeof(Function) );
		}
		
		/// <summary>
		/// Gets users that have the current Role
		/// </summary>
		/// <param name="roleId">used to specify the roldId</param>
		public User[] GetRoleUsers(int roleId)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	
		/// <summary>
		/// Gets users that have the current Role
		/// </summary>
		/// <param name="roleName">used to specify the roldName</param>
		public User[] GetRoleUsers(string roleName)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		/// <summary>
		/// This method loads all roles from a table
		/// </summary>
		public Role[] LoadAllRoles()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// This method loads the privileges of the user
		/// </summary>
		/// <param name="userName">used to pass the name of the user</param>
		public Privilege[] LoadUserPrivileges(string userName)
		{
			Cryptographer c = new Cryptographer();			
			DataView dv = efDatabase.SetDataView("user", "username");
			dv.RowFilter = string.Format("username='{0}'", c.Encrypt(userName) );
			DataRowView row = dv[0];
			DataView privilegesView = row.CreateChildView("user_privilege");
			ArrayList privilegesArr = new ArrayList();
			foreach (DataRowView privilegeRow in privilegesView)
			{
				Privilege privilege = new Privilege();
				privilege.PrivilegeName = privilegeRow["privilege_Column"].ToString();
				privilegesArr.Add(privilege);
			}
			foreach (Privilege privilege in privilegesArr)
			{
				privilege.Load();
			}
			return (Privilege[])privilegesArr.ToArray( typeof(Privilege) );
		}

		public void LoadPrivilege(Privilege privilege, int privilegeId)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Gets all users that use the current privilege
		/// </summary>
		/// <param name="privilegeId">used sspecify the key privilege</param>
		public User[] GetPrivilegeUsers(int privilegeId)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	
		/// <summary>
		/// Gets users that have the current privilege
		/// </summary>
		/// <param name="privilegeName">used to specify the privilegeName</param>
		public User[] GetPrivilegeUsers(string privilegeName)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		/// <summary>
		/// This method loads all privileges from a table
		/// </summary>
		public Privilege[] LoadAllPrivileges()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion
	}
}
