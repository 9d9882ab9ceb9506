/*
 * Holds one schema column: its table, name, type, length limits, repeat count, flags for
 * attribute, child table, invisible and lock, plus a current value and a default. Fields numbers
 * repeated copies of the same name and table through Index, and Template fills these objects while
 * walking the schema. Setting DefaultValue also overwrites the current value, so a default
 * assigned after a value replaces it.
 */
using System;

namespace schema
{
	/// <summary>
	/// Summary description for Field.
	/// </summary>
	public class Field
	{
		public Field()
		{

		}

		/// <summary>
		/// Copies schema metadata only: the copy's Value ends up equal to the source's DefaultValue
		/// rather than its current value, Index goes back to 1, State to Added and Tag to null.
		/// </summary>
		public Field(Field oField)
		{
			TableName = oField.TableName;
			MaxOccurs = oField.MaxOccurs;
			Name =oField.Name;
			DefaultValue = oField.DefaultValue;
			Type =oField.Type;
			MinLenght =oField.MinLenght;
			MaxLenght = oField.MaxLenght;
			Required = oField.Required;
			IsAttribute = oField.IsAttribute;
			IsChildTable =oField.IsChildTable;
			InVisible = oField.InVisible;
		    Lock =oField.Lock;
		}

		private string strTableName;
		private string strName;
		private string strValue;
		private string strDefaultValue = String.Empty;
		private FieldType type;
		private int intMinLenght;
		private int intMaxLenght;
		/// <summary>
		/// Starts at 1; Fields.Add replaces it with one more than the highest Index among fields of
		/// the same name and table.
		/// </summary>
		private int intIndex = 1;
		private Decimal decMaxOccurs;
		private FieldState state = FieldState.Added;
		private bool blRequired;
		private bool blIsAttribute;
		private bool blIsChildTable;
		private bool blInVisible;
        private bool blLock;
		private object tag;
		
		
		public string TableName
		{
			get
			{
				return strTableName;
			} 
			set
			{
				strTableName = value;
			}
		}

		public Decimal MaxOccurs
		{
			get
			{
				return decMaxOccurs;
			} 
			set
			{
				decMaxOccurs = value;
			}
		}
		

			
		public string Name
		{
			get
			{
				return strName;
			} 
			set
			{
				strName = value;
			}
		}

		public string Value
		{
			get
			{
				// Reading trims whitespace, then strips every trailing semicolon, and trims again
				// at the end: "  a;b;; " becomes "a;b", while a null or empty value gives an empty
				// string.
				string strTrimmed = "";
                if (!String.IsNullOrEmpty(strValue))
                {
                    strTrimmed = strValue.Trim();
                    while (strTrimmed.Length > 0 && strTrimmed.Substring(strTrimmed.Length - 1, 1) == ";")
                    {
                        strTrimmed = strTrimmed.Substring(0, (strTrimmed.Length - 1));
                    }
                }
                // The single literal compared here is returned exactly as stored, keeping the
                // trailing space that the trimmed path would remove.
                if (strValue != "Căn cứ ")
                {
                    return (string.Empty + strTrimmed).Trim();

                }
                else
                {
                    return strValue;
                }
			}
			set
			{
                if (value != "Căn cứ ")
                {
                    strValue = (string.Empty + value).Trim();
                }
                else
                {
                    strValue = string.Empty + value;
                }
			}
		}

		public FieldType Type
		{
			get
			{
				return type;
			} 
			set
			{
				type = value;
			}
		}

		public string DefaultValue
		{
			get
			{
				// Concatenation turns a null default into an empty string, so this getter never
				// returns null.
				return String.Empty + strDefaultValue;
			} 
			set
			{
				strDefaultValue = value;
				strValue = value;
			}
		}

		public int MinLenght
		{
			get
			{
				return intMinLenght;
			} 
			set
			{
				intMinLenght = value;
			}
		}
		
		public int MaxLenght
		{
			get
			{
				return intMaxLenght;
			} 
			set
			{
				intMaxLenght = value;
			}
		}

		public int Index
		{
			get
			{
				return intIndex;
			} 
			set
			{
				intIndex = value;
			}
		}
		
		public FieldState State
		{
			get
			{
				return state;
			} 
			set
			{
				state = value;
			}
		}


		public object Tag
		{
			get
			{
				return tag;
			} 
			set
			{
				tag = value;
			}
		}
		
		public bool Required
		{
			get
			{
				return blRequired;
			} 
			set
			{
				blRequired = value;
			}
		}
		
		public bool IsAttribute
		{
			get
			{
				return blIsAttribute;
			} 
			set
			{
				blIsAttribute = value;
			}
		}
		
		public bool IsChildTable
		{
			get
			{
				return blIsChildTable;
			} 
			set
			{
				blIsChildTable = value;
			}
		}
		
		public bool InVisible
		{
			get
			{
				return blInVisible;
			} 
			set
			{
				blInVisible = value;
			}
		}
        public bool Lock
        {
            get
            {
                return blLock;
            }
            set
            {
                blLock =  value;
            }
        }
	}
	
}
