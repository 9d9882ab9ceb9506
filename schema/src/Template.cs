/*
 * Loads an XML schema embedded in schema.dll in the application folder, chosen by document type,
 * and turns it into a flat Fields list. ReadElements walks the schema recursively, carrying a
 * context Field whose TableName and MaxOccurs pass down to nested elements, so a complex type with
 * a sequence becomes a table of its own. Three resource tables set per-name flags: DefineFields
 * marks image fields, and InvisibleFields and LockFields mark fields hidden or locked when their
 * entry reads "true" in any case. The one-argument constructor loads at once; the parameterless
 * one leaves the list empty until IPType is set and ReadEmbeddedXML is called.
 */
using System;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Resources;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;
namespace schema
{
	/// <summary>
	/// Summary description for Template.
	/// </summary>
	public class Template : ITemplate
	{
        private XmlSchema oSchema;
        private Fields oFields;
        private string strIPType;
        private Stream oStream;
      
        ResourceManager oRmDefinedType;
        ResourceManager oRmInvisible;
        ResourceManager oRmLock;
        

		public Fields FieldList
		{
			get
			{
				return oFields;
			}	
		}

        public string IPType
        {
            get
            {
                return strIPType;
            }
            set
            {
                strIPType = value;
            }
        }

        public Stream Stream
        {
            get
            {
                return oStream;
            }
            set
            {
                oStream = value;
            }
        }

        public XmlSchema XmlSchema
        {
            get
            {
                return oSchema;
            }
            set
            {
                oSchema = value;
            }
        }


		public Template()
		{
			oFields = new Fields();
		
			// The resource managers must exist before any schema walk, since ReadElements queries
			// them for every element.
			oRmDefinedType = new ResourceManager("schema.XML_Template.DefineFields",Assembly.GetExecutingAssembly());
			oRmInvisible = new ResourceManager("schema.XML_Template.InvisibleFields",Assembly.GetExecutingAssembly());
			oRmLock = new ResourceManager("schema.XML_Template.LockFields",Assembly.GetExecutingAssembly());
		}


		public Template(string strDocumentType)
			
		{
            try
            {
                IPType = strDocumentType;
                oFields = new Fields();
                oRmDefinedType = new ResourceManager("schema.XML_Template.DefineFields", Assembly.GetExecutingAssembly());
                oRmInvisible = new ResourceManager("schema.XML_Template.InvisibleFields", Assembly.GetExecutingAssembly());
                oRmLock = new ResourceManager("schema.XML_Template.LockFields", Assembly.GetExecutingAssembly());
                ReadEmbeddedXML();
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception carrying only the message, so callers see neither
                // the original exception type nor its stack trace.
                throw new Exception(e.Message);
            }
		}


        public DataTable ReadEmbeddedInfo()
        {
            try
            {
                DataRow oDataRow;
                DataTable oDataTable = new DataTable();
                oDataTable.Columns.Add(new DataColumn("EmbeddedName", System.Type.GetType("System.String")));
                string strStartupPath = Application.StartupPath; ;
                // Loads schema.dll from the startup folder by path rather than using the running
                // assembly, and keeps only resource names ending in lowercase "xsd".
                Assembly a = Assembly.LoadFrom(strStartupPath + "\\schema.dll");
                string[] manifestResources = a.GetManifestResourceNames();
                foreach (string s in manifestResources)
                {
                    if (s.Substring(s.Length - 3) == "xsd")
                    {
                        oDataRow = oDataTable.NewRow();
                        oDataRow["EmbeddedName"] = s;
                        oDataTable.Rows.Add(oDataRow);
                    }
                }
                return oDataTable;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        public void ReadEmbeddedXML()
        {
            try
            {
                string strResourceName = "";
				// The type is spliced into the resource name, so IPType must be set first; an
				// unknown type yields a null stream, and the StreamReader then throws
				// ArgumentNullException, rethrown below.
				strResourceName = "schema.XML_Template.Document-" + IPType + ".xsd";
                string strStartupPath = Application.StartupPath; ;
                Assembly a = Assembly.LoadFrom(strStartupPath + "\\schema.dll");
                oStream = a.GetManifestResourceStream(strResourceName);
                StreamReader sr = new StreamReader(oStream);
                ReadXmlSchema(sr);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

		private void ReadXmlSchema(StreamReader oStreamReader)
		{
            try
            {
                // Schema problems go to SchemaValidationHandler rather than being thrown, and the
                // walk starts from the schema root with an empty context field, so top-level items
                // have no table name.
                oSchema = XmlSchema.Read(oStreamReader, new ValidationEventHandler(SchemaValidationHandler));
                Field oField = new Field();
                ReadElements(oSchema, oField);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
		}

        public string ReadResourceVisibleElement(string strName)
        {
            try
            {
                // A missing name gives null, which the concatenation turns into an empty string;
                // any exception from the lookup also yields an empty string, which never matches
                // "true".
                return "" + oRmInvisible.GetString(strName);

            }
            catch
            {
                return "";
            }
        }

        public string ReadResourceLockElement(string strName)
        {
            try
            {
                return "" + oRmLock.GetString(strName);

            }
            catch
            {
                return "";
            }
        }

        

		/// <summary>
		/// Dispatches on the kind of schema object, then reflects over every
		/// XmlSchemaObjectCollection property of the object and recurses into its members with the
		/// current context; this generic walk is what reaches the schema's top-level items and a
		/// complex type's attributes. The return value is the context after this object, or for a
		/// simple type the new field it created.
		/// </summary>
		private Field ReadElements(XmlSchemaObject obj, Field iField)
		{
			// xac dinh kieu du lieu
			Field oField = iField;
			XmlSchemaAttribute xsdSchemaAttribute = obj as XmlSchemaAttribute;
            XmlSchemaFacet xsFacet = obj as XmlSchemaFacet;
            XmlSchemaElement xsElement = obj as XmlSchemaElement;
            XmlSchemaSimpleType xsSimpleType = obj as XmlSchemaSimpleType;
            XmlSchemaComplexType xsSchemaComplexType = obj as XmlSchemaComplexType;
            if (xsFacet != null)
			{
				// XmlSchemaFacet does not override ToString, so this compares full type names;
				// facets other than minLength and maxLength are ignored, and int.Parse throws on a
				// non-numeric value.
				if (xsFacet.ToString() == "System.Xml.Schema.XmlSchemaMinLengthFacet")
				{
					oField.MinLenght = int.Parse(xsFacet.Value);
				}
				else if (xsFacet.ToString() == "System.Xml.Schema.XmlSchemaMaxLengthFacet")
				{
					oField.MaxLenght = int.Parse(xsFacet.Value);
				}
			}

			else if (xsdSchemaAttribute != null)
			{
				Field oAtt = new Field();
				oAtt.Name = xsdSchemaAttribute.Name;
				// The cast assumes an attribute always sits inside a complex type; any other
				// parent throws InvalidCastException. A named top-level type has no element around it.
				XmlSchemaComplexType xsAttParent = (XmlSchemaComplexType)xsdSchemaAttribute.Parent;
				XmlSchemaElement xsAttElement = xsAttParent.Parent as XmlSchemaElement;
				// A named complex type supplies the table name; otherwise the element wrapping the
				// anonymous type does, along with the attribute's repeat count.
				if ((xsAttParent != null) && (xsAttParent.Name != null) )
				{
					oAtt.TableName =xsAttParent.Name.ToString();
				}
                else if (xsAttElement != null)
				{
					oAtt.TableName = xsAttElement.Name.ToString();
					if (xsAttElement.SchemaType is XmlSchemaComplexType)
					{
						oAtt.IsChildTable = true;
					}
					oAtt.MaxOccurs = xsAttElement.MaxOccurs;
				}

				// Attributes are always hidden, and one whose name already exists in that table is
				// not added again.
				oAtt.IsAttribute = true;
				oAtt.InVisible = true;
				oAtt.Type = ConvertFieldType(xsdSchemaAttribute.SchemaTypeName.Name);
				oAtt.DefaultValue = xsdSchemaAttribute.DefaultValue;

                if (!(oFields.Contains(oAtt.Name, oAtt.TableName)==true))
                {
                    oFields.Add(oAtt);	
                }				
			}

			else if (xsElement != null)
			{
				XmlSchemaSimpleType xsType = xsElement.SchemaType as XmlSchemaSimpleType;
				XmlSchemaComplexType ComplexType = xsElement.SchemaType as XmlSchemaComplexType;

				if (xsType != null)
				{
					// The simple-type branch below creates and adds a new field in the context's
					// table, so the renaming that follows updates an entry already in the list.
					Field oFieldChild = ReadElements(xsType,oField);
					oFieldChild.Name = xsElement.Name;
					oFieldChild.DefaultValue = xsElement.DefaultValue;
					oFieldChild.Required = !xsElement.IsNillable;
                    if (ReadResourceVisibleElement("" + oFieldChild.Name).ToUpper() == "true".ToUpper())
					{
						oFieldChild.InVisible = true;
					}
                    if (ReadResourceLockElement("" + oFieldChild.Name).ToUpper() == "true".ToUpper())
                    {
                        oFieldChild.Lock = true;
                    }
                   
					XmlSchemaSimpleTypeRestriction xsRestriction = xsType.Content as XmlSchemaSimpleTypeRestriction;
					if (xsRestriction != null)
					{
						oFieldChild.Type = ConvertFieldType(xsRestriction.BaseTypeName.Name);
						foreach  (XmlSchemaObject xsChild in xsRestriction.Facets)
						{
							XmlSchemaFacet xsFacet1 = (XmlSchemaFacet) xsChild;
							ReadElements(xsFacet1,oFieldChild);
						}
					}
					// Image type applies only when both the element's name and its table name have
					// Image entries in DefineFields.
					if ((oRmDefinedType.GetObject("" + oFieldChild.Name) is Image) && (oRmDefinedType.GetObject("" + oFieldChild.TableName) is Image) )
					{
						oFieldChild.Type = ConvertFieldType("image");
					}
					
                    if (!(oFields.Contains(oFieldChild.Name, oFieldChild.TableName) == true))
					{
						oFields.Add(oFieldChild);
					}
				}
				else if (ComplexType != null)
				{
					
					// A complex type with a sequence starts a table named after the element; its
					// child elements inherit this table name and repeat count. The element gets a
					// field of its own, so the siblings after it stay in the parent's table.
					oField = new Field();
					XmlSchemaSequence xsBody = ComplexType.Particle as XmlSchemaSequence;
					if (xsBody != null)
					{
						oField.TableName = xsElement.Name;
						oField.MaxOccurs = xsElement.MaxOccurs;
						oField.Required = !xsElement.IsNillable;
						ReadElements(ComplexType,oField);
					}
                    
					else
					{
						// A complex type without a sequence, for example text content with
						// attributes, becomes a table of its own when it repeats; otherwise it
						// stays in the parent's table marked as a child table. Either way a
						// companion attribute field named after the element plus "_Text" is added
						// to a table named after the element.
						if (xsElement.MaxOccurs > 1)
						{
							oField.TableName = xsElement.Name;
							oField.MaxOccurs = xsElement.MaxOccurs;
						}
						else
						{
							oField.TableName = iField.TableName;
							oField.MaxOccurs = xsElement.MaxOccurs;
							oField.IsChildTable = true;
						}
						ReadElements(ComplexType,oField);	
						Field oFieldText = new Field();
						oFieldText.TableName = xsElement.Name;
						
						oFieldText.Name = xsElement.Name + "_Text";
						oFieldText.MaxOccurs = xsElement.MaxOccurs;
						oFieldText.IsAttribute = true;
						oFields.Add(oFieldText);					
					}				
				}
				else
				{
					// An element whose type is given by name rather than inline becomes a plain
					// field in the context's table; a DefineFields Image entry for the element
					// name alone overrides its type, and a named type outside the switch in
					// ConvertFieldType gives NONE.
					oField = new Field();
					oField.TableName = iField.TableName;
					oField.MaxOccurs = iField.MaxOccurs;
					oField.Name = xsElement.Name;
					oField.DefaultValue = xsElement.DefaultValue;
					oField.Required = !xsElement.IsNillable;
					if (oRmDefinedType.GetObject(""+xsElement.Name) is Image)
					{
						oField.Type = ConvertFieldType("image");
					}
					else
					{
						oField.Type = ConvertFieldType(xsElement.SchemaTypeName.Name);
					}
                    if (ReadResourceVisibleElement("" + xsElement.Name).ToUpper() == "true".ToUpper())
					{
						oField.InVisible = true;
					}
                    if (ReadResourceLockElement("" + xsElement.Name).ToUpper() == "true".ToUpper())
                    {
                        oField.Lock = true;
                    }
                   
                    if (!(oFields.Contains(oField.Name, oField.TableName) == true))
					{
						oFields.Add(oField);
					}
				}
			}
            else if (xsSimpleType != null)
            {
                //neu simple type la restriction
                oField = new Field();
                oField.TableName = iField.TableName;
                oField.MaxOccurs = iField.MaxOccurs;
                // An anonymous simple type has an empty qualified name, so Name stays unset until
                // the calling element branch assigns it.
                if (xsSimpleType.QualifiedName.Name != "")
                {
                    oField.Name = xsSimpleType.QualifiedName.Name;
                }
                oFields.Add(oField);
                XmlSchemaSimpleTypeRestriction xsRestriction = xsSimpleType.Content as XmlSchemaSimpleTypeRestriction;
                if (xsRestriction != null)
                {
                    oField.Type = ConvertFieldType(xsRestriction.BaseTypeName.Name);
                   
                    foreach  (XmlSchemaObject xsChild in xsRestriction.Facets)
                    {
                        XmlSchemaFacet xsFacet1 = (XmlSchemaFacet)xsChild;
                        ReadElements(xsFacet1,oField);
                    }
                }
            }
            else if (xsSchemaComplexType != null)
            {
                // Only the sequence's items are walked here; the type's attributes are reached
                // through the reflective walk below with this same context.
                oField = new Field();
                oField.TableName = iField.TableName;
                oField.MaxOccurs = iField.MaxOccurs;
                XmlSchemaSequence xsBody = xsSchemaComplexType.Particle as XmlSchemaSequence;
                if (xsBody != null)
                {
                   
				    foreach  (XmlSchemaObject xsChild in xsBody.Items)
				    {
                            ReadElements(xsChild, oField);
                    }
                }
            }

            foreach (PropertyInfo property in obj.GetType().GetProperties()) 
			{
				if (property.PropertyType.FullName == "System.Xml.Schema.XmlSchemaObjectCollection")
				{
					XmlSchemaObjectCollection xsChildren = (XmlSchemaObjectCollection)property.GetValue(obj, null); 
					foreach  (XmlSchemaObject xsChild in xsChildren)
					{
							ReadElements(xsChild,oField);
					}
				}			
			}
			return oField;		
		}

		private FieldType ConvertFieldType(string strSchemaType)
		{
			// Matches only the local type name, ignoring any namespace prefix; "image" is no XSD
			// type and comes from the DefineFields checks, and every other name maps to NONE.
			FieldType  type = FieldType.NONE;
			switch (strSchemaType)
			{
				case "string":
					type = FieldType.STRING;
					break;
				case "int":
					type = FieldType.INT;
					break;
				case "decimal":
					type = FieldType.DECIMAL;
					break;
				case "image":
					type = FieldType.IMAGE;
					break;
				case "boolean":
					type = FieldType.BOOLEAN;
					break;
				case "date":
					type = FieldType.DATE;
					break;
				case "hexBinary":
					type = FieldType.BYTE;
					break;
				default:
					type = FieldType.NONE;
					break;
			}

			return type;
		}
		
		
		private void SchemaValidationHandler(object sender, ValidationEventArgs args)
		{
			// Writing to the console lets XmlSchema.Read continue past schema errors and warnings
			// instead of throwing.
			Console.WriteLine(args.Message);
		}
        #region ITemplate Members

        DataTable ITemplate.ReadEmbeddedInfo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region ITemplate Members

        public void SetIPType(int type)
        {
            throw new Exception("The method or operation is not implemented.");
        }        

        #endregion

      


    }
}
