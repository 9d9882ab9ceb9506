/*
 * Holds per-item character settings in table DocumentConfig, loaded from the DocumentConfigType
 * schema and the DocumentConfigXml file. Save finds the item by its code through RecordIndex,
 * updates that row or appends a new one, then rewrites the file with the whole DataSet.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using DataLocation;

namespace Document.Data
{
	public class DocumentConfig
	{
		private DataSet ds=null;
		String strDocumentSchemaPath =string.Empty;
		String strDocumentPath =string.Empty;
		public DocumentConfig()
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
			dsDocument.ReadXmlSchema(strDocumentSchemaPath);
			if(File.Exists(strDocumentPath))
			{
				xmlDoc.Load(strDocumentPath);
			}
			return dsDocument;
		}

		/// <summary>
		/// Returns false on any exception, for example a missing table or column, or a failed
		/// write.
		/// </summary>
		public bool Save (String strItemCode,
							String strItemName,
							int intCharacterType,
							int intCharacterSize,
							int intCharacterStyle,
							bool blnBold)
		{
			try
			{
				DataTable dtDocument = ds.Tables["DocumentConfig"];
				
				DataRow drDocument;
				int intRecordIndex = RecordIndex(strItemCode);
				if(intRecordIndex >= 0)
				{
					drDocument = dtDocument.Rows[intRecordIndex];
				}
				else
				{
					drDocument = dtDocument.NewRow();
				}

				drDocument["ItemCode"] = strItemCode;
				drDocument["ItemName"] = strItemName;
				drDocument["CharacterType"] = intCharacterType;
				drDocument["CharacterSize"] = intCharacterSize;
				drDocument["CharacterStyle"] = intCharacterStyle;
				drDocument["Bold"] = blnBold;

				// A negative index means the row came from NewRow and is still detached, so it
				// must be added before the write.
				if(intRecordIndex < 0)
				{
					dtDocument.Rows.Add(drDocument);
				}
				
				ds.AcceptChanges();
				ds.WriteXml(strDocumentPath);
				
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Scans rows in order and returns the index of the first whose ItemCode text equals the
		/// code exactly, case-sensitive, or -1. With duplicate codes, only the first is ever
		/// updated.
		/// </summary>
		private int RecordIndex(String strItemCode)
		{
			int intIndex = -1;
			DataTable dtDoc = ds.Tables["DocumentConfig"];
			for(int i = 0; i <= dtDoc.Rows.Count - 1; i++)
			{
				if(dtDoc.Rows[i]["ItemCode"].ToString().Equals(strItemCode))
				{
					intIndex = i;
					break;
				}
			}	
			return intIndex;
		}
	}

}
