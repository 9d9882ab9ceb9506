/*
 * Collects the XML documents stored for one year and document type, keeping only those that pass
 * schema validation. The year's base folder comes from DocumentPath, and files are read from
 * base\year\type under it. Each XML file becomes a Document and is written out to a temporary
 * file. That file is checked by XMLSchemaValidator against the document's stream and is then
 * removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using schema;

namespace Document.Business
{
    public class Documents
    {
        /// <summary>
        /// Defaults to the current year; Year and DocumentType can be set but not read back.
        /// </summary>
        private int intYear = DateTime.Now.Year;
        public int Year
        {
            set { this.intYear = value; }
        }
        private string strDocumentType = string.Empty;
        public string DocumentType
        {
            set { this.strDocumentType = value; }
        }

        public Documents()
        {
        }
        public Documents(int intYear, string strDocumentType)
        {
            this.intYear = intYear;
            this.strDocumentType = strDocumentType;
        }
        public Document[] GetDocuments()
        {
            List<Document> docs = new List<Document>(0);
            DocumentPath docPath = new DocumentPath(this.intYear);
            // A year with no recorded path leaves Path null, so Directory.Exists returns false and
            // an empty array comes back.
            if (Directory.Exists(docPath.Path))
            {
                string tmpPath = docPath.Path + @"\" + this.intYear.ToString() + @"\" + this.strDocumentType; ;
                if (Directory.Exists(tmpPath))
                {
                    string tmpPathTodoc = docPath.Path + @"\" + this.intYear.ToString() + @"\" + this.strDocumentType;
                    foreach (string itemFile in Directory.GetFiles(tmpPathTodoc))
                    {
                        // A file name without a dot gives -1 here, and such a file is skipped.
                        int intDot = itemFile.LastIndexOf(".");
                        // The extension check ignores case, so both .xml and .XML pass.
                        if (intDot >= 0 && itemFile.Substring(intDot).ToUpper().Equals(".XML"))
                        {
                            // Mono's GetFiles joins the name with "/", and Document.Save cuts the ID at
                            // its last "\" (wrong folder, failed save), so the ID is rejoined with "\".
                            Document tmpDoc = new Document(this.strDocumentType, tmpPathTodoc + @"\" + Path.GetFileName(itemFile));
                            string fileName = tmpDoc.SaveTemplateFile(itemFile);
                            XMLSchemaValidator vSchema = new XMLSchemaValidator();
                            if (vSchema.ValidateSchema(fileName, tmpDoc.Stream))
                            {
                                docs.Add(tmpDoc);
                            }
                            // The temporary file is removed whether or not validation passed.
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }
                    }
                }
            }
            return docs.ToArray();
        }
    }
}
