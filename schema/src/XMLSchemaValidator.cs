/*
 * Checks an XML file against an XML Schema by reading it through a schema-validating reader. One
 * overload reads the schema from a file path and validates the file given earlier to SetFileName.
 * The other takes the XML path directly and reads the schema from a stream. Both set a shared flag
 * to true, let the validation callback clear it, and return the flag, or false if any exception is
 * thrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace schema
{
	/// <summary>
	/// Class containing functionality for validating an XMLDocument based on
	/// an XMLSchema.
	/// </summary>
	

	public class XMLSchemaValidator
	{
		private XmlDocument doc;
		private String fileXML;
		private bool isValidXml;
		private String validationError;
		public XMLSchemaValidator()
		{
			doc = new XmlDocument(); 
		}
		public void SetFileName(String strfilename)
		{
			fileXML = strfilename;
		}

		public String GetFileName()
		{
			return fileXML;
		}

		public String ValidationError
		{
			get 
			{
				return validationError;
			}
			set
			{
				validationError = value;
			}
		}
			

		/// <summary>
		/// SetFileName must be called first, because the document path comes from fileXML; a
		/// missing file or malformed XML throws and yields false.
		/// </summary>
		public bool ValidateSchema(String filenameSchema)
		{
			XmlTextReader docReader =null;
			XmlValidatingReader reader =null;
			XmlTextReader schemaDoc = new XmlTextReader(filenameSchema);
			
			try
			{
				// Reset on each call so a failure from an earlier run does not carry over.
				isValidXml = true;
				docReader = new XmlTextReader(fileXML);
				// Ignoring DTDs keeps the reader from fetching external DTDs or entities
				// referenced by the document.
				docReader.DtdProcessing = DtdProcessing.Ignore;
				reader = new XmlValidatingReader(docReader); 
				reader.ValidationType = ValidationType.Schema;
				reader.Schemas.Add("", schemaDoc); //can also add extra schemas here
				// With a handler attached, schema errors are reported here instead of thrown, so
				// reading goes on to the end of the document.
				reader.ValidationEventHandler += new ValidationEventHandler(ValidatingReader_ValidationEventHandler); 
				
				// Validate the file
				while (reader.Read()) 
				{
					//validation events are raised
				}
				
				docReader.Close();
				reader.Close();
				schemaDoc.Close();
				return isValidXml;
			}
			catch (Exception )
			{
				if (docReader != null)
				{
					docReader.Close();
				}
				if (reader != null)
				{
					reader.Close();
				}
				schemaDoc.Close();
				return false;
			}
		}

		public bool ValidateSchema(String filenameXml,Stream oStream)
		{
			XmlTextReader docReader =null;
			XmlValidatingReader reader =null;
			// Rewinds the schema stream so it is read from the start even if it was read before;
			// this method leaves the stream open for the caller.
			oStream.Seek(0,SeekOrigin.Begin);
			XmlTextReader schemaDoc = new XmlTextReader(oStream);
			try
			{
				isValidXml = true;
				docReader = new XmlTextReader(filenameXml);
				docReader.DtdProcessing = DtdProcessing.Ignore;
				reader = new XmlValidatingReader(docReader); 
				reader.ValidationType = ValidationType.Schema;
				reader.Schemas.Add("", schemaDoc); //can also add extra schemas here
				reader.ValidationEventHandler += new ValidationEventHandler(ValidatingReader_ValidationEventHandler); 
				
				// Validate the file
				while (reader.Read()) 
				{
					//validation events are raised
				}
				
				docReader.Close();
				reader.Close();
				return isValidXml;
			}
			catch (Exception )
			{
				if (docReader != null)
				{
					docReader.Close();
				}
				if (reader != null)
				{
					reader.Close();
				}
				return false;
			}
		}
		private void ValidatingReader_ValidationEventHandler(object sender, ValidationEventArgs args)
		{
			// Only the latest message is kept, since each event overwrites ValidationError, and
			// nothing clears it when a new validation starts.
			isValidXml = false;
			ValidationError = args.Message + "\n";
		}
	}
}
