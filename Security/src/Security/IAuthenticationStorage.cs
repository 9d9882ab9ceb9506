/*
 * Defines the contract a storage backend implements. AuthenticationStorage forwards each of its
 * calls here, and SetStorage calls Initialize before the instance becomes current. The Load
 * methods fill the object they are passed, while the Get and LoadAll methods return arrays.
 */
namespace Security
{
	/// <summary>
	/// Summary description for IAuthenticationStorage.
	/// </summary>
	public interface IAuthenticationStorage
	{
		void Initialize();
	
		User NewUser(string userName);
		void LoadUser(User user, string userName);
		User Authenticate(string userName, string password);
		void UpdateUser(User user);
		void DeleteUser(string userName);
		User[] GetAllUsers();

		void LoadRole(Role role, int roleId);
		void LoadPrivilege(Privilege privilege, int privilegeId);
		void LoadRole(Role role, string roleName);
		void LoadPrivilege(Privilege privilege, string privilegeName);
		Role[] LoadUserRoles(string userName);
		Privilege[] LoadUserPrivileges(string userName);
		User[] GetRoleUsers(int roleId);
		User[] GetPrivilegeUsers(int privilegeId);
		User[] GetRoleUsers(string roleName);
		User[] GetPrivilegeUsers(string privilegeName);
		Role[] LoadAllRoles();
		Privilege[] LoadAllPrivileges();

		Function[] GetAllFunctions(string roleName);
		
	}
}
