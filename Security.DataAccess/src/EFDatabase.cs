using System;
using System.Data;
using System.Xml;
using Security;
using Security.Cryptography;

namespace Security.DataAccess
{
	/// <summary class="EFDatabase">
	/// This class handles all interaction with the database
	/// </summary>
	public class EFDatabase
	{

		#region Members

		private XmlDataDocument xmlDoc;
		private DataSet ds;
		private DataView dv;
		private string xmlFile;

		#endregion
	
		#region Contructors

		/// <summary>
		/// Constructor called to create a new instance of the class.
		/// </summary>
		/// <param name="xmlFilePath">used to specify the XML data file</param>
		/// <param name="xsdFilePath">used to specify the XML schema file</param>
		public EFDatabase(string xmlFilePath, string xsdFilePath)
		{
			xmlFile = xmlFilePath;
			xmlDoc = new XmlDataDocument();
			ds = xmlDoc.DataSet;
			ds.ReadXmlSchema(xsdFilePath);
			xmlDoc.Load(xmlFilePath);
		}
		#endregion

		#region Methods

		/// <summary>
		/// This method used to enter the user data to the XML file
		/// </summary>
		/// <param name="user">used to specify the user to add</param>
		public void AddNewUser(User user)
		{
			DataRow row = ds.Tables["user"].NewRow();
			Cryptographer c = new Cryptographer();
			row["username"] = c.Encrypt( user.UserName.ToUpper() );
			row["password"] = c.Encrypt( user.Password );
			row["fullname"] = c.Encrypt( user.FullName );
			row["position"] = c.Encrypt( user.Position );
			ds.Tables["user"].Rows.Add(row);
			foreach (Role role in user.Roles.Items)
			{
				DataRow roleRow = ds.Tables["role"].NewRow();
				roleRow["role_Column"] = role.RoleName;
				roleRow.SetParentRow(row);
				ds.Tables["role"].Rows.Add(roleRow);
			}
			foreach (Privilege privilege in user.Privileges.Items)
			{
				DataRow privilegeRow = ds.Tables["privilege"].NewRow();
				privilegeRow["privilege_Column"] = privilege.PrivilegeName;
				privilegeRow.SetParentRow(row);
				ds.Tables["privilege"].Rows.Add(privilegeRow);
			}
			ds.AcceptChanges();
			xmlDoc.Save(xmlFile);
		}

		/// <summary>
		/// This method gets the address fro a certain user
		/// </summary>
		/// <param name="rowIndex">used to specify the row</param>
		/// <param name="separator">used to seperate between all the addresses in the table</param>
		public string[] GetAddress(int rowIndex, string separator)
		{
			string[] address = new string[8];
			address[0] = dv[rowIndex]["fullName"].ToString();
			address[1] = dv[rowIndex]["organization"].ToString();
			address[6] = dv[rowIndex]["mailAddress"].ToString();
			address[7] = dv[rowIndex]["note"].ToString();
			DataRowView row = dv[rowIndex];
			DataView mobileView = row.CreateChildView("AddressBook_mobile");
			DataView homePhoneView = row.CreateChildView("AddressBook_homePhone");
			DataView workPhoneView = row.CreateChildView("AddressBook_workPhone");
			DataView emailView = row.CreateChildView("AddressBook_email");
			foreach (DataRowView mRow in mobileView)
			{
				address[2] += mRow["mobile_Column"] + separator;
			}
			foreach (DataRowView hRow in homePhoneView)
			{
				address[3] += hRow["homePhone_Column"] + separator ;
			}
			foreach (DataRowView wRow in workPhoneView)
			{
				address[4] += wRow["workPhone_Column"] + separator;
			}
			foreach (DataRowView eRow in emailView)
			{
				address[5] += eRow["email_Column"] + separator;
			}
			return address;
		}

		
		/// <summary>
		/// This method adds an appointment to the XML file
		/// </summary>
		/// <param name="newAppointment">used to pass the appointment</param>
		public void AddNewAppointment(string[] newAppointment)
		{
			DataRow row = ds.Tables["Appointment"].NewRow();
			row["date"] = newAppointment[0];
			row["time"] = newAppointment[1];
			row["summary"] = newAppointment[2];
			row["description"] = newAppointment[3];
			ds.Tables["Appointment"].Rows.Add(row);
			ds.AcceptChanges();
			xmlDoc.Save(xmlFile);
		}

		/// <summary>
		/// This method gets the appointment
		/// </summary>
		/// <param name="rowIndex">used to specify the row</param>
		public string[] GetAppointment(int rowIndex)
		{
			string[] appointment = new string[4];
			appointment[0] = dv[rowIndex]["date"].ToString();
			appointment[1] = dv[rowIndex]["time"].ToString();
			appointment[2] = dv[rowIndex]["summary"].ToString();
			appointment[3] = dv[rowIndex]["description"].ToString();
			return appointment;
		}

		/// <summary>
		/// This method sets the Data view on the selected table
		/// </summary>
		/// <param name="tableName">used to specify the table that we want to view</param>
		/// <param name="sortingColumn">used to specify the sort expression</param>
		public DataView SetDataView(string tableName, string sortingColumn)
		{
			dv = new DataView(ds.Tables[tableName] );
			dv.Sort = sortingColumn;
			return dv;
		}
		
		/// <summary>
		/// This method deletes the row of the given user from a new view on the user table
		/// </summary>
		public void DeleteRow( string userName )
		{
			Cryptographer c = new Cryptographer();
			SetDataView("user", "");
			dv.RowFilter = string.Format("username='{0}'", c.Encrypt(userName) );
			if(dv.Count > 0)
				DeleteRow(0);
		}

		/// <summary>
		/// This method always deletes the top row (assuming that you just searched for the row you need to delete)
		/// </summary>
		public void DeleteRow(int rowIndex)
		{
			dv.AllowDelete = true;
			dv[rowIndex].Delete();
			ds.AcceptChanges();
			xmlDoc.Save(xmlFile);
		}
		#endregion
	}
}
