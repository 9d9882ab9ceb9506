/*
 * Routes user, role, privilege and function lookups through one pluggable IAuthenticationStorage
 * backend held in static state, with name-keyed caches in front of the user, role and privilege
 * loads. User and the other entity types call static AuthenticationStorage methods, which forward
 * to the current backend and record what comes back in the caches. Reads consult a cache only
 * while Cache is true. _Current starts null, so SetStorage has to be called before the forwarding
 * methods are used. User also works out which function codes it may use by collecting the
 * functions of three fixed role names it holds.
 */
using System;
using System.Collections;
using System.Reflection;


namespace Security
{
	/// <summary>
	/// Summary description for Function.
	/// </summary>
	public class Function
	{
		private string _FunctionCode;
		public string FunctionCode
		{
			get { return _FunctionCode; }
			set { _FunctionCode = value; }
			
		}
		public Function ()
		{
		} 
		/// <summary>
		/// Uses none of the instance's own state and returns whatever the current backend gives for
		/// roleName; FunctionsList creates an empty instance only to reach it.
		/// </summary>
		public Function[] GetAllFunction(string roleName)
		{
			return AuthenticationStorage.GetAllFunctions(roleName);
		}
		

	}
	/// <summary>
	/// Summary description for User.
	/// </summary>
	public class User
	{
		/// <summary>
		/// Built by the name-loading constructor, so it is filled through
		/// AuthenticationStorage.GetUser when the User type is first initialized; the caches and
		/// the password constructor compare against it by reference.
		/// </summary>
		private static User _UnknownUser = new User("Unknown");
		private string _UserName;
		private string _Password;
		private string _FullName;
		private string _Position;
		private RoleCollection _Roles;
		private PrivilegeCollection _Privileges;

		public static User UnknownUser
		{
			get {return _UnknownUser;}
		}
		/// <summary>
		/// This getter and the other three string getters turn a null field into "", so callers
		/// never receive null from them.
		/// </summary>
		public string UserName
		{
			get
			{
				if (_UserName != null) return _UserName;
				return "";
			}
			set {_UserName = value;}
		}
		public string Password
		{
			get
			{
				if (_Password != null) return _Password;
				return "";
			}
			set {_Password = value;}
		}
		public string FullName
		{
			get
			{
				if (_FullName != null) return _FullName;
				return "";
			}
			set {_FullName = value;}
		}
		public string Position
		{
			get
			{
				if (_Position != null) return _Position;
				return "";
			}
			set {_Position = value;}
		}
		/// <summary>
		/// The getter hands back a new empty collection when the field is unset, and anything added
		/// to that result is not kept. The setter copies value's items into the existing
		/// collection, which keeps its identity; because the copy goes through Add, repeated names
		/// collapse to one entry.
		/// </summary>
		public RoleCollection Roles
		{
			get
			{
				if (_Roles != null) return _Roles;
				return new RoleCollection();
			}
			set
			{
				if (_Roles == null)
					_Roles = new RoleCollection();
				else
					_Roles.Clear();
			
				foreach (Role role in value.Items)
					_Roles.Add(role);
			}
		}
		/// <summary>
		/// Same get and set behaviour as Roles.
		/// </summary>
		public PrivilegeCollection Privileges
		{
			get
			{
				if (_Privileges != null) return _Privileges;
				return new PrivilegeCollection();
			}
			set
			{
				if (_Privileges == null)
					_Privileges = new PrivilegeCollection();
				else
					_Privileges.Clear();
			
				foreach (Privilege privilege in value.Items)
					_Privileges.Add(privilege);
			}
		}

		public User()
		{
			_Roles = new RoleCollection();
			_Privileges = new PrivilegeCollection();
		}
		/// <summary>
		/// Chains to this() so both collections exist before GetUser fills them; on a cache miss
		/// this very object becomes the cached entry.
		/// </summary>
		public User (string userName) : this()
		{
			AuthenticationStorage.GetUser(this, userName);
		}
		/// <summary>
		/// Does not chain to this(). It copies fields by reference, so the new object shares its
		/// RoleCollection and PrivilegeCollection instances with the authenticated user, and a
		/// change made through either one shows in both.
		/// </summary>
		public User(string userName, string password)
		{
			User authenticatedUser = AuthenticationStorage.Authenticate(userName, password);
			
			if (authenticatedUser == UnknownUser)
				throw new Exception(string.Format("Couldn't load user {0} because credentials were invalid.", userName));

			_UserName = authenticatedUser._UserName;
			_Password = authenticatedUser._Password;
			_FullName = authenticatedUser._FullName;
			_Position = authenticatedUser._Position;
			_Roles = authenticatedUser._Roles;
			_Privileges = authenticatedUser._Privileges;
		
		}
		
		
		
		public bool HasRole(string roleName)
		{
			
			// A null roleName throws inside the collection's trimmed comparison and is reported
			// here as false.
			try {return _Roles.HasRole(roleName);}
			catch {return false;}
			
		}
		/// <summary>
		/// Unlike the string overload, this one has no catch, so any exception propagates.
		/// </summary>
		public bool HasRole(Role role)
		{
			return _Roles.HasRole(role);
		}

		public static User New(string userName)
		{
			return AuthenticationStorage.NewUser(userName);
		}
		/// <summary>
		/// Reloads under the current name, replacing every field from the cache or the backend.
		/// </summary>
		public void Load()
		{
			Load(_UserName);
		}
		public void Load(string userName)
		{
			AuthenticationStorage.GetUser(this, userName);
		}
		public static User Authenticate(string userName, string password)
		{
			User authenticatedUser = AuthenticationStorage.Authenticate(userName, password);
			
			if (authenticatedUser == null)
				throw new Exception(string.Format("Couldn't load user {0} because user name and / or password were invalid.", userName));

			return authenticatedUser;
		}
		public void Update()
		{
			AuthenticationStorage.UpdateUser(this);
		}
		public void Delete()
		{
			Delete(_UserName);
		}
		public static void Delete(string userName)
		{
			AuthenticationStorage.DeleteUser(userName);
		}
		public static User[] GetAllUsers()
		{
			return AuthenticationStorage.GetAllUsers();
		}
		
		// check function with Role
		private ArrayList FunctionsList()
		{
			
			// Appends, in the fixed order Manager, Staff, System Admin, the functions of each of
			// these roles the user holds; the role test trims and ignores case. A function shared
			// by two roles appears twice. Example: a user with the Manager and Staff roles gets
			// Manager's functions followed by Staff's.
			bool isManager=false, isStaff=false, isSystemAdmin=false;
			Function[] roleFunctions= new Function[0];
			ArrayList functions = new ArrayList();
			
			
			
			Function lookup;
			lookup = new Function();

			isManager = HasRole("Manager");
			isStaff = HasRole("Staff");
			isSystemAdmin = HasRole("System Admin");

			if(isManager)
			{
				roleFunctions = lookup.GetAllFunction("Manager");
				foreach(Function f in roleFunctions)
				{
					functions.Add(f);
					
				}
				
		
			}
			if(isStaff)
			{
				roleFunctions = lookup.GetAllFunction("Staff");
				foreach(Function f in roleFunctions)
				{
					functions.Add(f);
				}
				
				
			}
			if(isSystemAdmin)
			{
				roleFunctions = lookup.GetAllFunction("System Admin");
				foreach(Function f in roleFunctions)
				{
					functions.Add(f);
				}
				
			}
			return functions;
			
		}
		/// <summary>
		/// Compares exactly and case-sensitively with FunctionCode, so "Edit" does not match
		/// "edit". Returns false when the user holds none of the three roles.
		/// </summary>
		public bool CheckFunction(string functionName)
		{

			if(FunctionsList().Count > 0)
			{
				foreach(Function f in FunctionsList())
				{
					if(functionName == f.FunctionCode)
						return true;
				}
			}
							
			return false;
		}

	}
	/// <summary>
	/// Summary description for AuthenticationStorage.
	/// </summary>
	public class AuthenticationStorage
	{
		/// <summary>
		/// Gates reads only. The Cache* helpers store entries whatever its value, so switching it
		/// back on can serve entries that were stored while it was off.
		/// </summary>
		private static bool _Cache = true;
		public static bool Cache
		{
			get {return _Cache;}
			set {_Cache = value;}
		}

		private static IAuthenticationStorage _Current = null;
		/// <summary>
		/// Keyed by UserName as stored. Hashtable keys are case-sensitive by default, so "Bob" and
		/// "bob" are separate entries.
		/// </summary>
		private static Hashtable _UserNameCache = new Hashtable();
		private static void CacheUser(User user)
		{
			// This is a reference comparison, so the sentinel itself is never cached.
			if (user != User.UnknownUser)
				_UserNameCache[user.UserName] = user;
		}
		private static Hashtable _RoleNameCache = new Hashtable();
		private static void CacheRole(Role role)
		{
			if (role != Role.UnknownRole)
				_RoleNameCache[role.RoleName] = role;
		}
		private static Hashtable _PrivilegeNameCache = new Hashtable();
		private static void CachePrivilege(Privilege privilege)
		{
			if (privilege != Privilege.UnknownPrivilege)
				_PrivilegeNameCache[privilege.PrivilegeName] = privilege;
		}


		public static void ClearCache()
		{
			ClearUserCache();
			ClearRoleCache();
			ClearPrivilegeCache();
		}
		public static void ClearUserCache()
		{
			_UserNameCache.Clear();
		}
		public static void ClearRoleCache()
		{
			_RoleNameCache.Clear();
		}
		public static void ClearPrivilegeCache()
		{
			_PrivilegeNameCache.Clear();
		}

		public static User NewUser(string userName)
		{
			User newUser = _Current.NewUser(userName);
			CacheUser(newUser);
			return newUser;
		}
		/// <summary>
		/// On a cache hit, the four scalar fields are copied but roles and privileges are still
		/// fetched from the backend every time. On a miss, the backend fills the passed object and
		/// that same object is cached, so later edits the caller makes to it also change the cached
		/// entry.
		/// </summary>
		public static void GetUser(User user, string userName)
		{
			if (_Cache)
			{
				User cachedUser = (User)_UserNameCache[userName];
				if (cachedUser != null)
				{
					user.FullName = cachedUser.FullName;
					user.UserName = cachedUser.UserName;
					user.Password = cachedUser.Password;
					user.Position = cachedUser.Position;
					user.Roles = AuthenticationStorage.GetUserRoles(userName);
					user.Privileges = AuthenticationStorage.GetUserPrivileges(userName);
					return;
				}
			}
			_Current.LoadUser(user, userName);
			CacheUser(user);
		}
		public static User Authenticate(string userName, string password)
		{
			// The result is cached unless it is the UnknownUser sentinel.
			User authenticatedUser = _Current.Authenticate(userName, password);
			CacheUser(authenticatedUser);
			return authenticatedUser;
		}
		public static void UpdateUser(User user)
		{
			// The backend write comes first; then this object replaces any cached entry under its
			// name.
			_Current.UpdateUser(user);
			CacheUser(user);
		}
		public static void DeleteUser(string userName)
		{
			// perform existance check on users.
			User user =  new User(userName);

			_Current.DeleteUser(userName);
			// Removes the entry under the name as loaded above, not under the raw argument.
			_UserNameCache.Remove(user.UserName);
		}

		/// <summary>
		/// A cache hit copies only RoleName into role; only a miss reaches the backend and caches
		/// the filled object.
		/// </summary>
		public static void GetRole(Role role, string roleName)
		{
			if (_Cache)
			{
				Role cachedRole = (Role)_RoleNameCache[roleName];
				if (cachedRole != null)
				{
					role.RoleName = cachedRole.RoleName;
					return;
				}
			}
			_Current.LoadRole(role, roleName);
			CacheRole(role);
		}
		/// <summary>
		/// Same cache-then-backend flow as GetRole, for privileges.
		/// </summary>
		public static void GetPrivilege(Privilege privilege, string privilegeName)
		{
			if (_Cache)
			{
				Privilege cachedPrivilege = (Privilege)_PrivilegeNameCache[privilegeName];
				if (cachedPrivilege != null)
				{
					privilege.PrivilegeName = cachedPrivilege.PrivilegeName;
					return;
				}
			}
			_Current.LoadPrivilege (privilege, privilegeName);
			CachePrivilege(privilege);
		}
		public static void Getfunction(function f, string fname)
		{
			if (_Cache)
			{
				function cachedFunction = (function)_RoleNameCache[fname];
				if (cachedFunction != null)
				{
					f.RoleName = cachedFunction.RoleName;
					
				}
			}
			
		}
		/// <summary>
		/// Wrapping the array in a collection collapses duplicate names. Example: if the backend
		/// returns Staff twice, the collection's Count is 1.
		/// </summary>
		public static RoleCollection GetUserRoles(string userName)
		{
			return new RoleCollection(_Current.LoadUserRoles(userName));
		}
		public static PrivilegeCollection GetUserPrivileges(string userName)
		{
			return new PrivilegeCollection(_Current.LoadUserPrivileges(userName));
		}
		/// <summary>
		/// This and the remaining query pass-throughs neither read nor fill the caches.
		/// </summary>
		public static User[] GetRoleUsers(int roleId)
		{
			return _Current.GetRoleUsers(roleId);
		}
		public static User[] GetPrivilegeUsers(int privilegeId)
		{
			return _Current.GetPrivilegeUsers(privilegeId);
		}

		public static Role[] GetAllRoles()
		{
			return _Current.LoadAllRoles();
		}

		public static Privilege[] GetAllPrivileges()
		{
			return _Current.LoadAllPrivileges();
		}

		public static User[] GetRoleUsers(string roleName)
		{
			return _Current.GetRoleUsers(roleName);
		}
		public static User[] GetPrivilegeUsers(string privilegeName)
		{
			return _Current.GetPrivilegeUsers(privilegeName);
		}
		public static User[] GetAllUsers()
		{
			return _Current.GetAllUsers();
		}
		public static Function[] GetAllFunctions(string roleName)
		{
			return _Current.GetAllFunctions(roleName);
		}


		/// <summary>
		/// Initialize runs before the caches are cleared and the backend is swapped, so if it
		/// throws, the old backend and caches stay in place. Passing null skips Initialize, clears
		/// the caches and leaves no backend.
		/// </summary>
		public static void SetStorage(IAuthenticationStorage authenticationStorage)
		{
			if (authenticationStorage != null)
				authenticationStorage.Initialize();

			ClearCache();
			_Current = authenticationStorage;
		}
		/// <summary>
		/// Picks the first exported type assignable to IAuthenticationStorage and creates it
		/// through its public parameterless constructor. If no exported type matches, the backend
		/// and caches stay unchanged.
		/// </summary>
		public static void SetStorage(string storageAssemblyFile)
		{
			Assembly storageAssembly = Assembly.LoadFrom(storageAssemblyFile);
			Type[] exportedTypes = storageAssembly.GetExportedTypes();

			foreach (Type exportedType in exportedTypes)
			{
				if (typeof(IAuthenticationStorage).IsAssignableFrom(exportedType))
				{
					object instance = storageAssembly.CreateInstance(exportedType.FullName);
					SetStorage((IAuthenticationStorage)instance);
					break;
				}
			}
		}
	}
}
