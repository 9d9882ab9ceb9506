/*
 * Generic load, save and delete for an XML data file whose schema comes from a caller's stream; no
 * state is kept between calls.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
namespace Document.Data
{
	public class Document
	{
		

		public Document()
		{
		}
		
		public DataSet Load ( Stream schemaStream,
						String strFilePath)
		{
			DataSet ds = new DataSet();
			XmlDataDocument xml = new XmlDataDocument();
			xml.XmlResolver = null;
			// The empty DataSet created above is replaced by the one bound to the XML document.
			ds = xml.DataSet;
			ds.ReadXmlSchema(schemaStream);
			if(File.Exists(strFilePath))
			{
				xml.Load(strFilePath);
			}
			return ds;
		}

		public bool Save(DataSet ds,String strFilePath)
		{

			try
			{
				ds.AcceptChanges();
				ds.WriteXml(strFilePath);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// File.Delete does not throw for a missing file, so that case also returns true.
		/// </summary>
		public bool Delete ( String strFilePath)
		{
			try
			{
				File.Delete(strFilePath);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}

}
