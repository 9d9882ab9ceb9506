/*
 * Loads the DocumentConfigType schema and the DocumentConfigXml data into a DataSet at
 * construction and keeps it in a private field, which no member reads or writes afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using DataLocation;

namespace Document.Data
{
	public class CharacterMapping
	{
		private DataSet ds = null;
		String strDocumentSchemaPath = string.Empty;
		String strDocumentPath = string.Empty;
		
		public CharacterMapping()
		{
			strDocumentSchemaPath = new Location().Path("DocumentConfigType");
			strDocumentPath = new Location().Path("DocumentConfigXml");
			ds = Load();
		}

		public DataSet Load ()
		{
			XmlDataDocument xmlDoc = new XmlDataDocument();
			xmlDoc.XmlResolver = null;
			DataSet dsDocument = xmlDoc.DataSet;
			// The schema is read first so that Load fills its tables; if the data file is absent,
			// the tables exist but hold no rows.
			dsDocument.ReadXmlSchema(strDocumentSchemaPath);
			if(File.Exists(strDocumentPath))
			{
				xmlDoc.Load(strDocumentPath);
			}
			return dsDocument;
		}
	}
}
