/*
 * Loads the MasterDataPath schema and the MasterDataXml data into a private DataSet at
 * construction; no member exposes or saves it, though Load can be called again for a fresh copy.
 */
using System.Data;
using System.IO;
using System.Xml;
using DataLocation;

namespace Document.Data
{
	/// <summary>
	/// Summary description for MasterData.
	/// </summary>
	public class MasterData
	{
		string strMasterXml = string.Empty;
		string strMasterPath = string.Empty;
		DataSet ds = null;
		
		public MasterData()
		{
			strMasterPath = new Location().Path("MasterDataPath");
			strMasterXml = new Location().Path("MasterDataXml");
			ds = Load();
		}

		public DataSet Load()
		{
			XmlDataDocument xmlDoc = new XmlDataDocument();
			xmlDoc.XmlResolver = null;
			DataSet dsDocument = xmlDoc.DataSet;
			dsDocument.ReadXmlSchema(strMasterPath);
			// Without the data file, the schema's tables are returned empty.
			if(File.Exists(strMasterXml))
			{
				xmlDoc.Load(strMasterXml);
			}
			return dsDocument;
		}
	}
}
