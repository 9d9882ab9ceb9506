/*
 * Represents one document of a given type built from a schema template: its field values are held
 * in a BiblioData, its images in a Business.Image, and its file path in DocumentID. The
 * constructors either start from a bare object, start a new document from a template, or load an
 * existing XML file. Save copies the fields, writes image files and the document XML into an
 * eFiling folder under the application directory, and rewrites the XML into a .tmp copy. It then
 * validates that copy against the template stream and moves the folder's files next to DocumentID
 * only if validation passes. The eFiling folder is shared scratch space, and Save empties it at
 * the start of each run.
 */
using System;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Data;
using schema;

namespace Document.Business
{
	/// <summary>
	/// Stored as an integer in the "status" field; the cast maps 0 to Draft through 4 to Submitted
	/// in declaration order.
	/// </summary>
	public enum DocumentStatus { Draft, WaitForApprove, Approved, MakeeApplicationset, Submitted };

	public class Document
	{
		private System.IO.Stream oStream;
		private string strDocumentType;
		private string strDocumentID;
		private schema.Template oTemplate;
		private global::Document.Data.Document oDocument;
		private BiblioData oBiblioData;
		private DataSet oDs;
		private Business.Image oImages;

		#region Constructor function
		public string DocumentType
		{
			get{return strDocumentType;}
			set{strDocumentType = value;}
		}

		public DocumentStatus Status
		{
			// Draft is returned both when the "status" field is missing and when it is empty. Any
			// other text goes through int.Parse, so non-numeric text throws FormatException, and
			// an out-of-range number yields an undefined enum value rather than an error.
			get
			{
				schema.Field field = BiblioDatas.Fields.GetField("status");
				if(field != null)
				{
					if(field.Value.Equals(string.Empty))
						return DocumentStatus.Draft;
					else
						return (DocumentStatus)int.Parse(field.Value);
				}

				return DocumentStatus.Draft;
			}
		}

		public BiblioData BiblioDatas
		{
			get{return oBiblioData;}
			set{oBiblioData = value;}
		}

        public Business.Image Images
		{
			// Every read reloads the images from the current field data, so the returned object
			// reflects edits made since the last access.
			get
			{
				oImages.GetImages(oBiblioData);
				return oImages;
			}
			set{oImages = value;}
		}

		public schema.Template Template
		{
			get{return oTemplate;}
		}

		public string DocumentID
		{
			get{return strDocumentID;}
			set{strDocumentID = value;}
		}

		public System.IO.Stream Stream
		{
			get{return oStream;}
			set{oStream = value;}
		}

		/// <summary>
		/// Builds no template, so oTemplate and oStream stay null; Save uses this form only as an
		/// empty holder for copied fields. DocumentType must be set before CreateDocumentFileName
		/// because it becomes part of the path.
		/// </summary>
		public Document()
		{
			this.DocumentType = "1.1";
			DocumentID = CreateDocumentFileName();
			oDocument = new global::Document.Data.Document();
			oBiblioData = new BiblioData();
            oImages = new Business.Image();
		}

		public Document(string strDocumentType)
		{
			this.DocumentType = strDocumentType;
			DocumentID = CreateDocumentFileName();
			// The template's field list becomes the field set directly, so new documents start
			// with the template's fields and defaults.
			oTemplate =  new schema.Template(this.DocumentType);
			oStream = oTemplate.Stream;
			oDocument = new global::Document.Data.Document();
			oBiblioData = new BiblioData();
			oBiblioData.Fields = oTemplate.FieldList;
            oImages = new Business.Image();
		}

		/// <summary>
		/// DocumentType
		/// mã số văn bản
		/// Load
		///	 - Load Template 
		///  - Khởi tạo biblio
		/// </summary>
		/// <param name="strDocumentType"></param>
		/// <param name="strDocumentID"></param>
		public Document(string strDocumentType, string strDocumentID)
		{
			DocumentID = strDocumentID;
			this.DocumentType = strDocumentType;
			oTemplate =  new schema.Template(this.DocumentType);
			oStream = oTemplate.Stream;
			// The stream is rewound before loading because an earlier reader may have left it at
			// the end.
			oStream.Position = 0;
			oDocument = new global::Document.Data.Document();
			oDs = oDocument.Load(oStream, strDocumentID);
			oBiblioData = new BiblioData();
			oBiblioData.Fields = oTemplate.FieldList;
			// Field values come from the dataset only when the file exists; otherwise the document
			// keeps the template's default fields.
			if(File.Exists(strDocumentID)==true)
				oBiblioData.ConvertTablesToFields(oDs);
            oImages = new Business.Image();
            oImages.GetImages(oBiblioData);
		}

		#endregion

		#region Common Functions

		public bool Delete()
		{
			return oDocument.Delete(DocumentID);
		}

		/// <summary>
		/// Builds "&lt;DocumentPath.Path&gt;\&lt;CurrentYear&gt;\&lt;DocumentType&gt;\&lt;GUID in
		/// upper case&gt;.Xml", for example type "1.1" gives a path ending "\1.1\" followed by a
		/// fresh GUID and ".Xml". Each call reads the settings again and yields a different name.
		/// </summary>
		public string CreateDocumentFileName()
		{
            Configuration oConfiguration = new Configuration();
			DocumentPath oDocumentPath = new DocumentPath(oConfiguration.CurrentYear);
			string strDocumentFileName = oDocumentPath.Path + 
				"\\" + oConfiguration.CurrentYear.ToString() + 
				"\\" + this.DocumentType +
				"\\" + Guid.NewGuid().ToString().ToUpper() + ".Xml";

			return strDocumentFileName;
		}

		private string CreateImageFileName()
		{
			return Guid.NewGuid().ToString().ToUpper();
		}


		/// <summary>
		/// Assigns a new GUID-based path first, so the save writes a new file and leaves the
		/// previous one in place.
		/// </summary>
		public bool SaveAs()
		{
			DocumentID = CreateDocumentFileName();
			return Save();
		}

		public bool Save()
		{
			bool blnRes = false;
			// Fields are copied one by one into a fresh Document's BiblioData so that setting the
			// defaults below changes the copy, not this document's own fields.
			Document oDoc =  new Document();
			BiblioData oDatas = oDoc.BiblioDatas;
			for(int i=0; i< BiblioDatas.Fields.Count; i++)
			{
				schema.Field field = BiblioDatas.Fields.GetField(i);
				schema.Field newField = new schema.Field(field);
				oDatas.Fields.Add(newField);
				newField.Index = field.Index;
				newField.State = field.State;
				newField.Tag = field.Tag;
				newField.DefaultValue = field.DefaultValue;
				newField.Value = field.Value;
			}

			// The scratch folder is emptied first because the final step moves every file in it to
			// the document's folder; leftovers from an earlier run would be moved too.
			string strTemp = Application.StartupPath + "/eFiling";
			if(!Directory.Exists(strTemp))
				Directory.CreateDirectory(strTemp);

			File.SetAttributes(strTemp, FileAttributes.Normal);
			string[] oDelFile = Directory.GetFiles(strTemp);
			foreach (string oFile in oDelFile) 
				File.Delete(oFile);		

			try
			{
				Image oImages = Images;
                // Images are loaded from the copied fields, so paths written into field values
                // below change the copy.
                oImages.GetImages(oDatas);

                schema.Fields arrFields = oImages.Fields;
				for(int i=0; i<arrFields.Count;i++)
				{
                    schema.Field field = arrFields.GetField(i);
					if (field != null)
					{
						// For a child-table image, the editable value is in the sibling field
						// named with a "_Text" suffix, looked up by table and row index.
						if(field.IsChildTable==true)
							field = oDatas.Fields.GetField(field.Name + "_Text", field.Name,field.Index);
						if (field != null && field.State == schema.FieldState.Edited)
						{
							string strDES = "" + strTemp;
							string strValue = "";
							// The new name keeps the extension of the current value; for example
							// "scan.png" gives "<GUID>.png". When the value is empty, strValue
							// stays empty.
							if (field.Value + "" != "") 
							{
								strValue = strDES + "\\" + CreateImageFileName() + "." + field.Value.Substring(field.Value.LastIndexOf('.')+1);
							}

							// An in-memory bitmap with a file name is rewritten under that name in
							// the scratch folder. Without a name, it is saved as a new GUID .bmp,
							// and only the bare file name is stored in the field.
							if (field.Tag is System.Drawing.Bitmap) 
							{
								if (field.Value + "" != "") 
								{
									string strFile = strDES + "\\" + field.Value;
									if (File.Exists(strFile))
										File.Delete(strFile);
									Bitmap bitmap = (Bitmap)field.Tag;
									bitmap.Save(strFile);
								}
								else
								{
									strValue = strDES + "\\" + CreateImageFileName() + ".bmp";
									if (File.Exists(strValue))
										File.Delete(strValue);
									Bitmap bitmap = (Bitmap)field.Tag;
									bitmap.Save(strValue);

									field.Value = strValue.Substring(strValue.LastIndexOf('\\')+1);
								}
							}
							else
							{
								// For a file-based image, the value is treated as a source path.
								// The file is copied under the new GUID name, and the field keeps
								// only the bare file name, so the stored document refers to files
								// that sit beside it.
								string strFile = strDES + "\\" + field.Tag;
								if (File.Exists(strFile))
									File.Delete(strFile);
								if (File.Exists(strValue))
									File.Delete(strValue);
								if (File.Exists(field.Value))
								{
									File.Copy(field.Value,strValue);
									field.Value = strValue.Substring(strValue.LastIndexOf('\\')+1);
								}
							}
						}
					}
				}

                if (File.Exists(strTemp + "\\" + DocumentID.Substring(DocumentID.LastIndexOf('\\') + 1)))
                    File.Delete(strTemp + "\\" + DocumentID.Substring(DocumentID.LastIndexOf('\\') + 1));

				schema.Field oField;
				// These fields in the "TTLT55-" + DocumentType table, row 1, get their defaults
				// overwritten: ID with "1", TEP with the XML file name, LOAI_TL with the type and
				// NGAY_TAO with the current date.
				oField = oDatas.Fields.GetField("ID","TTLT55-" + this.DocumentType,1);
				if(oField != null)
					oField.DefaultValue = "1";

				oField = oDatas.Fields.GetField("TEP","TTLT55-" + this.DocumentType,1);
				if(oField != null)
					oField.DefaultValue = DocumentID.Substring(DocumentID.LastIndexOf('\\')+1);

				oField = oDatas.Fields.GetField("LOAI_TL","TTLT55-" + this.DocumentType,1);
				if(oField != null)
					oField.DefaultValue = this.DocumentType;

				oField = oDatas.Fields.GetField("NGAY_TAO","TTLT55-" + this.DocumentType,1);
				if(oField != null)
				{
					// Builds the date as dd/MM/yyyy with zero padding, and DateToChar converts it
					// to the stored form.
					string strDate = System.DateTime.Now.Day.ToString().PadLeft(2,'0') +
						"/" + System.DateTime.Now.Month.ToString().PadLeft(2,'0') +
						"/" + System.DateTime.Now.Year.ToString().PadLeft(4,'0');
					oField.DefaultValue = oDatas.DateToChar(strDate);
				}

				// The template is loaded again from the start of its stream, and the copied field
				// values are poured into those tables before the XML is written to the scratch
				// folder.
				oStream.Seek(0,SeekOrigin.Begin);
				oDs = oDocument.Load(oStream,strDocumentID);
				oDs = oDatas.ConvertFieldsToTables(oDs);
				string strXmlFile = DocumentID.Substring(DocumentID.LastIndexOf('\\')+1);
                oDocument.Save(oDs, strTemp + "\\" + strXmlFile);
                
                // The rewritten copy is stored as "<name>.tmp" in the scratch folder, and that
                // copy is the one validated. It is deleted before the move, so only the plain XML
                // and image files reach the target folder.
                string strXmlTemp = SaveTemplateFile(strTemp + "\\" + strXmlFile, strTemp + "\\" + strXmlFile + ".tmp");

                schema.XMLSchemaValidator shValidator = new schema.XMLSchemaValidator();

                if (shValidator.ValidateSchema(strXmlTemp, Stream))
                {
                    if (File.Exists(strXmlTemp))
                        File.Delete(strXmlTemp);

                    // The target folder is the directory part of the document path, and any file
                    // there with the same name is replaced.
                    string strFolder = strDocumentID.Substring(0, strDocumentID.LastIndexOf('\\'));
                    if (!Directory.Exists(strFolder))
                        Directory.CreateDirectory(strFolder);

                    File.SetAttributes(strFolder, FileAttributes.Normal);
                    string[] oFile = Directory.GetFiles(strTemp);
                    foreach (string strFile in oFile)
                    {
                        if (File.Exists(strFolder + "\\" + Path.GetFileName(strFile)))
                            File.Delete(strFolder + "\\" + Path.GetFileName(strFile));
                        File.Move(strFile, strFolder + "\\" + Path.GetFileName(strFile));
                    }
                    blnRes = true;
                }
                else
                {
                    blnRes = false;
                }
			}
			catch(Exception ex)
			{
				string strEx = ex.Message;
				blnRes = false;
			}

			return blnRes;
		}

        /// <summary>
        /// Copies strFile into the scratch folder under the same name, then overwrites that copy
        /// with a rewritten form of the source text. The NewDataSet root becomes "TTLT55-" +
        /// DocumentType. The opening-tag replace then folds "&lt;TTLT55-x&gt;" + newline + "
        /// &lt;TTLT55-x&gt;" into a single "&lt;TTLT55-x&gt;", and the closing NewDataSet tag is
        /// dropped.
        /// </summary>
        public string SaveTemplateFile(string strFile)
        {
            try
            {
                string strTemFolder = Application.StartupPath + "/eFiling";

                if (!Directory.Exists(strTemFolder))
                    Directory.CreateDirectory(strTemFolder);

                File.SetAttributes(strTemFolder, FileAttributes.Normal);
                if (File.Exists(strTemFolder + "\\" + Path.GetFileName(strFile)))
                    File.Delete(strTemFolder + "\\" + Path.GetFileName(strFile));

                File.Copy(strFile, strTemFolder + "\\" + Path.GetFileName(strFile));
                string strTemp = GetFileContents(strFile);

                strTemp = strTemp.Replace("<NewDataSet", "<TTLT55-" + this.DocumentType);
                strTemp = strTemp.Replace(">" + Environment.NewLine + "  <TTLT55-" + this.DocumentType, string.Empty);
                strTemp = strTemp.Replace("</NewDataSet>", string.Empty);
                // Takes the first "T00:00:00" and the five characters after the following sign as
                // the offset, so "…T00:00:00+07:00" yields "07:00". Every midnight time with that
                // offset, plus or minus, is removed, which leaves date-only values; midnight times
                // with any other offset stay.
                int intMidnight = strTemp.IndexOf("T00:00:00");

                if (intMidnight >= 0)
                {
                    string strMidnight = strTemp.Substring(intMidnight, 9);
                    string strOffset = strTemp.Substring(intMidnight + 10, 5);
                    strTemp = strTemp.Replace(strMidnight + "+" + strOffset, string.Empty);
                    strTemp = strTemp.Replace(strMidnight + "-" + strOffset, string.Empty);
                }

                SaveTextFile(strTemp, strTemFolder + "\\" + Path.GetFileName(strFile));
                return strTemFolder + "\\" + Path.GetFileName(strFile);
            }
            catch (Exception ex)
            {
                // Any failure, including a midnight time near the end of the text that makes
                // Substring throw, returns an empty string instead of a path.
                string strEx = ex.Message;
                return string.Empty;
            }
 
        }

        /// <summary>
        /// Same rewrite as the one-argument form, but the output name is taken from strDesFile from
        /// its last backslash on, backslash included. For example "C:\a\x.Xml.tmp" produces
        /// "&lt;scratch&gt;\x.Xml.tmp".
        /// </summary>
        public string SaveTemplateFile(string strSourceFile, string strDesFile)
        {
            try
            {
                string strTemFolder = Application.StartupPath + "/eFiling";

                if (!Directory.Exists(strTemFolder))
                    Directory.CreateDirectory(strTemFolder);

                File.SetAttributes(strTemFolder, FileAttributes.Normal);
                if (File.Exists(strTemFolder + strDesFile.Substring(strDesFile.LastIndexOf("\\"))))
                    File.Delete(strTemFolder + strDesFile.Substring(strDesFile.LastIndexOf("\\")));

                File.Copy(strSourceFile, strTemFolder + strDesFile.Substring(strDesFile.LastIndexOf("\\")));
                string strTemp = GetFileContents(strSourceFile);

                strTemp = strTemp.Replace("<NewDataSet", "<TTLT55-" + this.DocumentType);
                strTemp = strTemp.Replace(">" + Environment.NewLine + "  <TTLT55-" + this.DocumentType, string.Empty);
                strTemp = strTemp.Replace("</NewDataSet>", string.Empty);
                int intMidnight = strTemp.IndexOf("T00:00:00");

                if (intMidnight > 0)
                {
                    string strMidnight = strTemp.Substring(intMidnight, 9);
                    string strOffset = strTemp.Substring(intMidnight + 10, 5);
                    strTemp = strTemp.Replace(strMidnight + "+" + strOffset, string.Empty);
                    strTemp = strTemp.Replace(strMidnight + "-" + strOffset, string.Empty);
                }

                SaveTextFile(strTemp, strTemFolder + strDesFile.Substring(strDesFile.LastIndexOf("\\")));
                return strTemFolder + strDesFile.Substring(strDesFile.LastIndexOf("\\"));
            }
            catch(Exception ex)
            {
                string strEx = ex.Message;
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Returns the whole file as text, or an empty string if the file cannot be opened or read.
        /// </summary>
        private string GetFileContents(string strFullPath)
        {
            try
            {
                string strContents;
                StreamReader oSReader;
                oSReader = new StreamReader(strFullPath);
                strContents = oSReader.ReadToEnd();
                oSReader.Close();

                return strContents;
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// Creates or overwrites the file with the text and returns false instead of throwing on
        /// failure.
        /// </summary>
        private bool SaveTextFile(string strData, string FullPath)
        {
            bool blnRes = false;
            try
            {

                StreamWriter oSWriter = new StreamWriter(FullPath);
                oSWriter.Write(strData);
                oSWriter.Close();
                blnRes = true;
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                blnRes = false;
            }

            return blnRes;
        }

		#endregion
	}
}
