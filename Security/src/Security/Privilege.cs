/*
 * Defines a named privilege and an ordered, name-keyed set of privileges. A Privilege is filled
 * through AuthenticationStorage.GetPrivilege, which may answer from its cache. PrivilegeCollection
 * keeps an ArrayList for order and a Hashtable for lookup by name, and its Add and Remove keep the
 * two in step so that each name appears once.
 */
using System;

namespace Security
{
	/// <summary>
	/// Summary description for Privilege.
	/// </summary>
	public class Privilege
	{
		/// <summary>
		/// Built through the loading constructor when the type is first initialized; the storage
		/// cache skips it by reference.
		/// </summary>
		private static Privilege _UnknownPrivilege = new Privilege("Unknown");
		private string _PrivilegeName;
		
		public static Privilege UnknownPrivilege
		{
			get {return _UnknownPrivilege;}
		}
		public string PrivilegeName
		{	
			get {return _PrivilegeName;}
			set {_PrivilegeName = value;}
		}
		public Privilege()
		{
		}
		public Privilege(string privilegeName)
		{
			Load(privilegeName);
		}
		public void Load(string privilegeName)
		{
			AuthenticationStorage.GetPrivilege(this, privilegeName);
		}
		public static Privilege[] GetAllPrivileges()
		{
			return AuthenticationStorage.GetAllPrivileges();
		}
		public void Load()
		{
			Load (PrivilegeName);
		}
	}
	/// <summary>
	/// Summary description for PrivilegeCollection.
	/// </summary>
	public class PrivilegeCollection
	{
		/// <summary>
		/// Insertion order lives here; _PrivilegeNameLookup maps each exact name to the same
		/// object.
		/// </summary>
		private System.Collections.ArrayList _Privileges;
		private System.Collections.Hashtable _PrivilegeNameLookup;

		public int Count
		{
			get {return _Privileges.Count;}
		}
		public Privilege[] Items
		{
			get {return (Privilege[])_Privileges.ToArray(typeof(Privilege));}
			set
			{
				Clear();
				foreach (Privilege privilege in value)
					Add(privilege);
			}
		}

		/// <summary>
		/// The setter ignores the key and stores value under its own PrivilegeName.
		/// </summary>
		public Privilege this[string privilegeName]
		{
			get {return (Privilege)_PrivilegeNameLookup[privilegeName];}
			set {Add(value);}
		}

		public PrivilegeCollection()
		{
			_Privileges = new System.Collections.ArrayList();
			_PrivilegeNameLookup = new System.Collections.Hashtable();
		}
		/// <summary>
		/// Takes over the inner list and table of the collection built from storage instead of
		/// copying their contents.
		/// </summary>
		public PrivilegeCollection(string userName)
		{
			PrivilegeCollection privileges = AuthenticationStorage.GetUserPrivileges(userName);
			_Privileges = privileges._Privileges;
			_PrivilegeNameLookup = privileges._PrivilegeNameLookup;
		}
		public PrivilegeCollection(Privilege[] privileges)
		{
			_Privileges = new System.Collections.ArrayList();
			_PrivilegeNameLookup = new System.Collections.Hashtable();

			foreach (Privilege privilege in privileges)
				Add(privilege);
		}

		/// <summary>
		/// Matching trims and ignores case, so " Admin " matches "admin", while the indexer and
		/// Remove match names exactly.
		/// </summary>
		public bool HasPrivilege(string privilegeName)
		{
			foreach (Privilege privilege in _Privileges)
				if (privilege.PrivilegeName.Trim().ToLower() == privilegeName.Trim().ToLower())
					return true;
			return false;
		}
		public bool HasPrivilege(Privilege privilege)
		{
			return HasPrivilege(privilege.PrivilegeName);
		}

		public void Add(string privilegeName)
		{
			Remove(privilegeName);
			Privilege privilege = new Privilege();
			AuthenticationStorage.GetPrivilege(privilege, privilegeName);
			Add(privilege);
		}
		/// <summary>
		/// Replace semantics: an existing entry with the same name is removed first, then privilege
		/// is appended. Example: with A and B present, adding a new A leaves B followed by A.
		/// </summary>
		public void Add(Privilege privilege)
		{
			Remove(privilege);
			_Privileges.Add(privilege);
			_PrivilegeNameLookup[privilege.PrivilegeName] = privilege;
		}
		public void Remove(string privilegeName)
		{
			Remove((Privilege)_PrivilegeNameLookup[privilegeName]);
		}
		/// <summary>
		/// Only the first list entry with an exactly equal name is removed, which suffices because
		/// Add keeps names unique.
		/// </summary>
		public void Remove(Privilege privilege)
		{
			if (privilege != null)
			{
				_PrivilegeNameLookup.Remove(privilege.PrivilegeName);
				for (int i = 0; i < _Privileges.Count; i++)
					if (((Privilege)_Privileges[i]).PrivilegeName == privilege.PrivilegeName)
					{
						_Privileges.RemoveAt(i);
						return;
					}
			}
		}
		public void Clear()
		{
			_Privileges.Clear();
			_PrivilegeNameLookup.Clear();
		}
		public void Load(string userName)
		{
			PrivilegeCollection privileges = AuthenticationStorage.GetUserPrivileges(userName);
			_Privileges = null;
			_PrivilegeNameLookup = null;
			_Privileges = privileges._Privileges;
			_PrivilegeNameLookup = privileges._PrivilegeNameLookup;
		}
	}
}
