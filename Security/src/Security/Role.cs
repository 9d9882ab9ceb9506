/*
 * Role and RoleCollection mirror the privilege types. Role loads through
 * AuthenticationStorage.GetRole, and RoleCollection pairs an ordered list with a name table, with
 * Add and Remove keeping each name unique. The lowercase function class has Role's shape but loads
 * through AuthenticationStorage.Getfunction.
 */
using System;

namespace Security
{
	/// <summary>
	/// Summary description for Role.
	/// </summary>
	public class Role
	{
		/// <summary>
		/// Built through the loading constructor on type initialization; CacheRole compares against
		/// it by reference and never caches it.
		/// </summary>
		private static Role _UnknownRole = new Role("Unknown");
		private string _RoleName;
		
		public static Role UnknownRole
		{
			get {return _UnknownRole;}
		}
		public string RoleName
		{	
			get {return _RoleName;}
			set {_RoleName = value;}
		}
		public Role()
		{
		}
		public Role(string roleName)
		{
			Load(roleName);
		}
		public void Load(string roleName)
		{
			AuthenticationStorage.GetRole(this, roleName);
		}
		public static Role[] GetAllRoles()
		{
			return AuthenticationStorage.GetAllRoles();
		}
		
		public void Load()
		{
			Load (_RoleName);
		}
	}

	public class function
	{
		private static function _UnknownRole = new function("Unknown");
		private string _RoleName;
		
		public static function UnknownRole
		{
			get {return _UnknownRole;}
		}
		public string RoleName
		{	
			get {return _RoleName;}
			set {_RoleName = value;}
		}
		public function()
		{
		}
		public function(string roleName)
		{
			Load(roleName);
		}
		public void Load(string roleName)
		{
			AuthenticationStorage.Getfunction(this, roleName);
		}
		

	}

	/// <summary>
	/// Summary description for RoleCollection.
	/// </summary>
	public class RoleCollection
	{
		private System.Collections.ArrayList _Roles;
		private System.Collections.Hashtable _RoleNameLookup;

		public int Count
		{
			get {return _Roles.Count;}
		}
		public Role[] Items
		{
			get {return (Role[])_Roles.ToArray(typeof(Role));}
			set
			{
				Clear();
				foreach (Role role in value)
					Add(role);
			}
		}

		/// <summary>
		/// Lookup by exact name; the setter ignores the key and adds value under its own RoleName.
		/// </summary>
		public Role this[string roleName]
		{
			get {return (Role)_RoleNameLookup[roleName];}
			set {Add(value);}
		}

		public RoleCollection()
		{
			_Roles = new System.Collections.ArrayList();
			_RoleNameLookup = new System.Collections.Hashtable();
		}
		public RoleCollection(string userName)
		{
			RoleCollection roles = AuthenticationStorage.GetUserRoles(userName);
			_Roles = roles._Roles;
			_RoleNameLookup = roles._RoleNameLookup;
		}
		public RoleCollection(Role []roles)
		{
			_Roles = new System.Collections.ArrayList();
			_RoleNameLookup = new System.Collections.Hashtable();

			foreach (Role role in roles)
				Add(role);
		}

		/// <summary>
		/// Trims both sides and ignores case, so " Manager " matches "manager". A null RoleName or
		/// roleName throws here.
		/// </summary>
		public bool HasRole(string roleName)
		{
			foreach (Role role in _Roles)
				if (role.RoleName.Trim().ToLower() == roleName.Trim().ToLower())
					return true;
			return false;
		}
		public bool HasRole(Role role)
		{
			return HasRole(role.RoleName);
		}

		/// <summary>
		/// Resolves the name through storage, which may answer from the role cache, after dropping
		/// any entry already stored under that exact name.
		/// </summary>
		public void Add(string roleName)
		{
			Remove(roleName);
			Role role = new Role();
			AuthenticationStorage.GetRole(role, roleName);
			Add(role);
		}
		
		/// <summary>
		/// An existing role with the same name is removed before appending. Example: with Staff and
		/// Manager present, adding Staff again leaves Manager followed by Staff.
		/// </summary>
		public void Add(Role role)
		{
			Remove(role);
			_Roles.Add(role);
			_RoleNameLookup[role.RoleName] = role;
		}
		public void Remove(string roleName)
		{
			Remove((Role)_RoleNameLookup[roleName]);
		}
		public void Remove(Role role)
		{
			if (role != null)
			{
				_RoleNameLookup.Remove(role.RoleName);
				for (int i = 0; i < _Roles.Count; i++)
					if (((Role)_Roles[i]).RoleName == role.RoleName)
					{
						_Roles.RemoveAt(i);
						return;
					}
			}
		}
		public void Clear()
		{
			_Roles.Clear();
			_RoleNameLookup.Clear();
		}
		/// <summary>
		/// Swaps in the list and table of a fresh collection loaded from storage; arrays already
		/// returned by Items are unaffected.
		/// </summary>
		public void Load(string userName)
		{
			RoleCollection roles = AuthenticationStorage.GetUserRoles(userName);
			_Roles = null;
			_RoleNameLookup = null;
			_Roles = roles._Roles;
			_RoleNameLookup = roles._RoleNameLookup;
		}
	}
}
