/*
 * Stores one path per year in table DocumentPath, loaded from the files Location gives for
 * ConfigurationPath and ConfigurationXml, the same pair Configuration reads. Save upserts by year
 * and writes the whole DataSet back to that XML file.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using DataLocation;

namespace Document.Data
{
	public class DocumentPath
	{
		string strConfigurationXml = string.Empty;
		string strConfigurationPath = string.Empty;
		DataSet ds = null;
		
		public DocumentPath()
		{
			strConfigurationPath = new Location().Path("ConfigurationPath");
			strConfigurationXml = new Location().Path("ConfigurationXml");
			ds = Load(strConfigurationPath,
				    	strConfigurationXml);
		}

		public DataSet Load(string strDocumentSchemaPath, 
							string strDocumentPath)
		{
			XmlDataDocument xmlDoc = new XmlDataDocument();
			xmlDoc.XmlResolver = null;
			DataSet dsDocumentPath = xmlDoc.DataSet;
			dsDocumentPath.ReadXmlSchema(strDocumentSchemaPath);
			if(File.Exists(strDocumentPath))
			{
				xmlDoc.Load(strDocumentPath);
			}
			return dsDocumentPath;
		}

		/// <summary>
		/// Live table; null if the schema defines no DocumentPath table.
		/// </summary>
		public DataTable GetDocumentPaths()
		{
			return ds.Tables["DocumentPath"];
		}

		public bool Save(int intYear,
						string strPath)
		{
			try
			{
				DataTable dtDocumentPath = ds.Tables["DocumentPath"];

				DataRow drDocumentPath;
				// An existing year is updated in place; otherwise a detached new row is filled and
				// then added below.
				int intRecordIndex = RecordIndex(intYear);
				if(intRecordIndex >= 0)
				{
					drDocumentPath = dtDocumentPath.Rows[intRecordIndex];
				}
				else
				{
					drDocumentPath = dtDocumentPath.NewRow();
				}

				drDocumentPath["Year"] = intYear;
				drDocumentPath["Path"] = strPath;


				if(intRecordIndex < 0)
				{
					dtDocumentPath.Rows.Add(drDocumentPath);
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

		/// <summary>
		/// Compares as text: year 2020 matches a cell holding "2020", and an empty cell never
		/// matches; the first match wins, -1 if none.
		/// </summary>
		private int RecordIndex(int intYear)
		{
			int intIndex = -1;
			DataTable dtDocumentPath = ds.Tables["DocumentPath"];
			for(int i = 0; i <= dtDocumentPath.Rows.Count - 1; i++)
			{
				if(dtDocumentPath.Rows[i]["Year"].ToString().Equals(intYear.ToString()))
				{
					intIndex = i;
					break;
				}
			}	
			return intIndex;
		}
	}
}
