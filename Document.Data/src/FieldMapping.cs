/*
 * Loads the FieldMappingPath schema and the FieldMappingXml data into a private DataSet at
 * construction; nothing here exposes or saves it.
 */
using System.Data;
using System.IO;
using System.Xml;
using DataLocation;

namespace Document.Data
{
	public class FieldMapping
	{
		string strFieldMappingXml = string.Empty;
		string strFieldMappingPath = string.Empty;
		DataSet ds = null;
		
		public FieldMapping()
		{
			strFieldMappingPath = new Location().Path("FieldMappingPath");
			strFieldMappingXml = new Location().Path("FieldMappingXml");
			ds = Load();
		}

		public DataSet Load()
		{
			XmlDataDocument xmlDoc = new XmlDataDocument();
			xmlDoc.XmlResolver = null;
			DataSet dsDocument = xmlDoc.DataSet;
			dsDocument.ReadXmlSchema(strFieldMappingPath);
			// Without the data file, the schema's tables are returned with no rows.
			if(File.Exists(strFieldMappingXml))
			{
				xmlDoc.Load(strFieldMappingXml);
			}
			return dsDocument;
		}
	}
}
