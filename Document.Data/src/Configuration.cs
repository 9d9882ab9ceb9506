/*
 * Keeps a single settings row in table DocumentFormat, loaded from the schema and XML paths that
 * Location returns for ConfigurationPath and ConfigurationXml. GetConfiguration hands out that
 * table, and Save overwrites its first row, or adds one when the table is empty, then writes the
 * whole DataSet back to the same XML file. Both depend on the load done in the constructor.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using DataLocation;

namespace Document.Data
{
	public class Configuration
	{
		string strConfigurationXml = string.Empty;
		string strConfigurationPath = string.Empty;
		DataSet ds = null;
		
		public Configuration()
		{
			strConfigurationPath = new Location().Path("ConfigurationPath");
			strConfigurationXml = new Location().Path("ConfigurationXml");
			ds = Load(strConfigurationPath,
				    	strConfigurationXml);
		}

		/// <summary>
		/// The schema is read before the data so XmlDataDocument maps elements into typed tables; a
		/// missing data file leaves them empty, while a schema read failure is not caught.
		/// </summary>
		public DataSet Load(string strDocumentSchemaPath, 
							string strDocumentPath)
		{
			XmlDataDocument xmlDoc = new XmlDataDocument();
			xmlDoc.XmlResolver = null;
			DataSet dsDocument = xmlDoc.DataSet;
			dsDocument.ReadXmlSchema(strDocumentSchemaPath);
			if(File.Exists(strDocumentPath))
			{
				xmlDoc.Load(strDocumentPath);
			}
			return dsDocument;
		}

		/// <summary>
		/// Returns the live table, so a caller's edits land in what Save later writes; it is null
		/// if the schema defines no such table.
		/// </summary>
		public DataTable GetConfiguration()
		{
			return ds.Tables["DocumentFormat"];
		}

		/// <summary>
		/// Any exception, such as a missing table or column or a write error, is swallowed and
		/// reported as false.
		/// </summary>
		public bool Save(int intKhoGiay,
						int intMarginTop,
						int intMarginBottom,
						int intMarginLeft,
						int intMarginRight,
						int intMirrorMargins,
						
						int intAfterMarginTop,
						int intAfterMarginBottom,
						int intAfterMarginLeft,
						int intAfterMarginRight,
						
						int intCurrentYear,
						string strTenCoQuanCapTren,
						string strTenCoQuanBanHanh,
						string strTenTatCoQuanBanHanh,
						string strTenTatCoQuanSoanThao,

						string strDiaDanh,
						string strAddress,
						string strPhone,
						string strFax,
						string strEmail,
						string strWebsite)
		{
			try
			{
				DataTable dtDocument = ds.Tables["DocumentFormat"];
				
				DataRow drDocument;
				// Only row 0 is ever read or overwritten; any extra rows stay untouched.
				if(dtDocument.Rows.Count > 0)
				{
					drDocument = dtDocument.Rows[0];
				}
				else
				{
					drDocument = dtDocument.NewRow();
				}
								
				drDocument["KhoGiay"] = intKhoGiay;
				drDocument["MarginTop"] = intMarginTop;
				drDocument["MarginBotton"] = intMarginBottom;
				drDocument["MarginLeft"] = intMarginLeft;
				drDocument["MarginRight"] = intMarginRight;
				drDocument["MirrorMargins"] = intMirrorMargins;

				drDocument["AfterMarginTop"] = intAfterMarginTop;
				drDocument["AfterMarginBotton"] = intAfterMarginBottom;
				drDocument["AfterMarginLeft"] = intAfterMarginLeft;
				drDocument["AfterMarginRight"] = intAfterMarginRight;
				
				drDocument["CurrentYear"] = intCurrentYear;
				drDocument["CoQuanCapTren"] = strTenCoQuanCapTren;
				drDocument["CoQuanBanHanh"] = strTenCoQuanBanHanh;
				drDocument["TenTatCoQuanBanHanh"] = strTenTatCoQuanBanHanh;
				drDocument["TenTatCoQuanSoanThao"] = strTenTatCoQuanSoanThao;

				drDocument["DiaDanh"] = strDiaDanh;

				drDocument["Address"] = strAddress;
				drDocument["Phone"] = strPhone;
				drDocument["Fax"] = strFax;
				drDocument["Email"] = strEmail;
				drDocument["Website"] = strWebsite;

				// The count is still zero only when drDocument is the detached new row, so it is
				// added exactly once.
				if(dtDocument.Rows.Count <= 0)
				{
					dtDocument.Rows.Add(drDocument);
				}
				
				ds.AcceptChanges();
				ds.WriteXml(strConfigurationXml);
			
				
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
