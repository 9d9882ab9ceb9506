/*
 * Keeps an ordered list of Field objects and answers lookups over it by name, table and Index,
 * mostly comparing names case-insensitively. A field name repeated in one table forms rows: Add
 * numbers each new copy one past the highest existing Index for that name and table, and Remove
 * closes the gap by shifting later copies down. Several methods treat a field named exactly "seq"
 * as outside the data rows. Table names come from the fields themselves, in order of first
 * appearance.
 */
using System;
using System.Collections;
namespace schema
{
	/// <summary>
	/// Summary description for Fields.
	/// </summary>
	public class Fields
	{
		private ArrayList FieldList;
		public Fields()
		{
			FieldList = new ArrayList();
		}
		public int Count
		{
			get {
				return FieldList.Count;
			}
		}
		/// <summary>
		/// Overwrites any Index the caller set: with Qty already at indices 1 and 2 in table Row, a
		/// new Qty gets 3, and the first copy of a name gets 1.
		/// </summary>
		public void Add(Field oField)
		{	
			oField.Index = MaxIndex(oField) + 1;
            FieldList.Add(oField);
		}

        public void Remove(Field oField)
        {
            Field f = new Field();

            ArrayList FieldList_temp = new ArrayList();
            // Gathers every copy with the same name and table, compared here exactly and
            // case-sensitively, unlike the lookups below.
            for (int i = 0; i < FieldList.Count; i++)
            {
                f = (Field)FieldList[i];
                if ((oField.Name == f.Name) && (oField.TableName == f.TableName))
                {
                    FieldList_temp.Add(f);
                }
            }
            int index_del=int.MaxValue;
            for (int i = 0; i < FieldList_temp.Count; i++)
            {
                f = (Field)FieldList_temp[i];
                if ((oField.Name == f.Name) && (oField.Index == f.Index) && (oField.TableName == f.TableName))
                {
                   
                    index_del = f.Index;
                    // Only a field matching on name, table and Index is removed; if none matches,
                    // no copy moves.
                    FieldList.Remove(f);
                }
            }

            // Each remaining copy at or above the removed Index moves down one, so removing 2 from
            // copies 1, 2 and 3 turns 3 into 2.
            for (int i = 0; i < FieldList_temp.Count; i++)
            {
                f = (Field)FieldList_temp[i];
                Field oupdate = this.GetField(f.Name, f.TableName, f.Index);
                if (oupdate != null)
                {
                    if (oupdate.Index >= index_del)
                    {
                        oupdate.Index -= 1;
                    }
                }
            }
        }

		public Field GetField(int index)
		{
            // Looks up by list position, not by the Field's Index; a position outside the list
            // throws ArgumentOutOfRangeException.
            return (Field) FieldList[index];
		}

		public Field GetField(string FieldName)
		{
			// Returns the first field whose name matches ignoring case, or null; the flag tells a
			// real match apart from the last element left in f after the loop.
			Field f = new Field();
			bool ret = false;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				f = (Field) FieldList[i];
				if (f.Name.ToUpper() == FieldName.ToUpper())
				{
					ret = true;
					break;
				}
			}
			if (ret) 
			{
				return f;
			}
			return null;
		}

        public Field GetField(string FieldName, int iIndex)
		{
			Field f = new Field();
			bool ret = false;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				f = (Field) FieldList[i];
                if ((f.Name.ToUpper() == FieldName.ToUpper()) && (f.Index == iIndex))
				{
					ret = true;
					break;
				}
			}
			if (ret) 
			{
				return f;
			}
			return null;
		}

        public Field GetField(string FieldName, string Table)
        {
            Field f = new Field();
            bool ret = false;
            for (int i = 0; i <= FieldList.Count - 1; ++i)
            {
                f = (Field)FieldList[i];
                if ((f.Name.ToUpper() == FieldName.ToUpper()) && (f.TableName.ToUpper() == Table.ToUpper()))
                {
                    ret = true;
                    break;
                }
            }
            if (ret)
            {
                return f;
            }
            return null;
        }
        
        public Field GetField(string FieldName, string Table, int iIndex)
        {
            Field f = new Field();
            bool ret = false;
            for (int i = 0; i <= FieldList.Count - 1; ++i)
            {
                f = (Field)FieldList[i];
                if ((f.Name.ToUpper() == FieldName.ToUpper()) && (f.TableName.ToUpper() == Table.ToUpper()) && (f.Index == iIndex))
                {
                    ret = true;
                    break;
                }
            }
            if (ret)
            {
                return f;
            }
            return null;
        }
        

		/// <summary>
		/// Finds a sibling column in the same row: first the key field with the mapping's name and
		/// table, and its Value too if that is non-empty, then the field named FieldName in that
		/// table with the key's Index. Example: mapping Code="A" in table Row matches Code at Index
		/// 2, so Name at Index 2 is returned; null if either step fails.
		/// </summary>
		public Field GetField(Field pFieldMapping, string FieldName)
		{
			bool ret = false;
			Field oKeyField = new Field();
			int k;
			//find by FieldName and Value
			for (k=0;k<=FieldList.Count-1;++k)
			{
				oKeyField = (Field) FieldList[k];
				
				if ("" + pFieldMapping.Value=="")
				{
					if ((oKeyField.Name.ToUpper() == pFieldMapping.Name.ToUpper())  && (oKeyField.TableName.ToUpper() == pFieldMapping.TableName.ToUpper() ))
					{
						ret = true;
						break;
					}
				}	
				else
				{
					if ((oKeyField.Name.ToUpper() == pFieldMapping.Name.ToUpper())  && (oKeyField.TableName.ToUpper() == pFieldMapping.TableName.ToUpper() )&& (oKeyField.Value == pFieldMapping.Value))
					{
						ret = true;
						break;
					}
				}
			}

			// find by refer feildName
			Field oResult = new Field();
			if (ret == true)
			{
				ret = false;
				for (int i=0;i<=FieldList.Count-1;++i)
				{
					oResult = (Field) FieldList[i];
				if ((oResult.Name.ToUpper() == FieldName.ToUpper()) && (oResult.TableName.ToUpper() == pFieldMapping.TableName.ToUpper() ) && (oResult.Index == oKeyField.Index))
					{
						ret = true;
						break;
					}
				}
			}
		
			if (ret) 
			{
				return oResult;
			
			}
			return null;
		}		
		
		public bool IsInVisibleTable(string TableName)
		{
			// A table counts as invisible unless at least one of its fields is visible, so a table
			// with no fields also returns true.
			bool isInVisible = true;
			ArrayList oArrayList = new ArrayList();
			Field oField = new Field();
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				if (!oField.InVisible && (oField.TableName.ToUpper() == TableName.ToUpper()))
				{
					oArrayList.Add(oField);
				}
			}
			if (oArrayList.Count > 0)
			{
				isInVisible = false;
			}
			
			return isInVisible;
		}
		
		/// <summary>
		/// Returns 0 when no field shares the name and table, which makes Add start numbering at 1;
		/// concatenating with "" lets a null name or table on the argument compare as empty.
		/// </summary>
		private int MaxIndex(Field oField)
		{
			Field tem = new Field();
			int iMaxIndex=0;

			for (int i=0;i<=FieldList.Count-1;++i)
			{
				tem = (Field) FieldList[i];
				if ( tem.Name.ToUpper() == ("" + oField.Name).ToUpper() && (tem.TableName.ToUpper() == ("" +  oField.TableName).ToUpper()) && (iMaxIndex <= tem.Index))
				{
					iMaxIndex = tem.Index;
				}
			}
			return iMaxIndex;
		}
		/// <summary>
		/// Like MaxIndex but ignores copies whose Value is empty, giving the last row that holds
		/// data: copies 1, 2 and 3 with only 2 filled give 2.
		/// </summary>
		private int MaxIndexForPrint(Field oField)
		{
			Field tem = new Field();
			int iMaxIndex=0;

			for (int i=0;i<=FieldList.Count-1;++i)
			{
				tem = (Field) FieldList[i];
				if ( tem.Name.ToUpper() == ("" + oField.Name).ToUpper() && (tem.TableName.ToUpper() == ("" +  oField.TableName).ToUpper()) && (iMaxIndex <= tem.Index) && (!("" + tem.Value).Equals("")))
				{
					iMaxIndex = tem.Index;
				}
			}
			return iMaxIndex;
		}

		public bool Contains(string FieldName)
		{
			Field tem = new Field();
			bool ret = false;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				tem = (Field) FieldList[i];
								
				if (tem.Name.ToUpper() == ("" + FieldName).ToUpper())
				{
					ret = true;
					break;
				}				
			}
			return ret;
		}

		public bool Contains(string FieldName, string TableName)
		{
			Field tem = new Field();
			bool ret = false;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				tem = (Field) FieldList[i];
								
				if (tem.Name.ToUpper() == ("" + FieldName).ToUpper() && tem.TableName.ToUpper() == ("" + TableName).ToUpper())
				{
					ret = true;
					break;
				}				
			}
			return ret;
		}

		public bool Contains(string FieldName, string TableName, int Index)
		{
			Field tem = new Field();
			bool ret = false;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				tem = (Field) FieldList[i];
								
				if (tem.Name.ToUpper() == ("" + FieldName).ToUpper() && tem.TableName.ToUpper() == ("" + TableName).ToUpper() && (tem.Index == Index))
				{
					ret = true;
					break;
				}				
			}
			return ret;
		}

		/// <summary>
		/// Replaces the first field with the same name and table, whatever its Index, leaving other
		/// copies alone; when none matches, nothing is added.
		/// </summary>
		public void SetField(Field oField)
		{
			Field tem = new Field();
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				tem = (Field) FieldList[i];
				if ((tem.Name.ToUpper() == oField.Name.ToUpper()) && (tem.TableName.ToUpper() == oField.TableName.ToUpper()))
				{
					FieldList[i] = oField;
					break;
				}
			}
		}
		
		public int TableCount
		{
			get{
			// ArrayList.Contains uses Equals, so tables are counted case-sensitively here even
			// though lookups elsewhere ignore case.
			ArrayList lTable = new ArrayList();
			Field oField = new Field();
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				if (! lTable.Contains(oField.TableName))
				{
					lTable.Add(oField.TableName);
				}
			}
			return lTable.Count;}
		}
			
		public ArrayList GetFields(string table)
		{
			ArrayList lFields = new ArrayList();	
			Field oField = new Field();
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				
				// The "seq" exclusion is exact and case-sensitive, while the table match ignores
				// case.
				if (oField.TableName.ToUpper() == table.ToUpper() && oField.Name != "seq")
				{
					lFields.Add(oField);
				}
			}
			return lFields;
		}

		public ArrayList GetFields(string table, int index)
		{
			ArrayList lFields = new ArrayList();	
			Field oField = new Field();
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				
				if (oField.TableName.ToUpper() == table.ToUpper() && oField.Name != "seq" && oField.Index == index)
				{
					lFields.Add(oField);
				}
			}
			return lFields;
		}

		/// <summary>
		/// Largest MaxOccurs among the table's fields, or 0 when the table has none.
		/// </summary>
		public Decimal MaxOccurs(string table)
		{
			Field oField = new Field();
			Decimal decMaxOccurs = 0;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				
				if (oField.TableName.ToUpper() == table.ToUpper() && decMaxOccurs < oField.MaxOccurs)
				{
					decMaxOccurs = oField.MaxOccurs;
				}
			}
			return decMaxOccurs;
		}

		/// <summary>
		/// Takes the row count from the first field in the list not named "seq", whichever table it
		/// belongs to; no other name is consulted.
		/// </summary>
		public int MaxRowIndex()
		{
			Field oField = new Field();
			int iMaxIndex = 0;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
			
				if (oField.Name != "seq")
				{
					iMaxIndex = MaxIndex(oField);
					break;
				}
			}

			return iMaxIndex;
		}

		public int MaxRowIndex(string table)
		{
			Field oField = new Field();
			int iMaxIndex = 0;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				
				if (oField.TableName.ToUpper() == table.ToUpper() && oField.Name != "seq")
				{
					iMaxIndex = MaxIndex(oField);
					break;
				}
			}
			return iMaxIndex;
		}

		public int MaxRowIndexForPrint(string table)
		{
			Field oField = new Field();
			int iMaxIndex = 0;
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				
				// Starts from the first field in the table whose Value differs from its
				// DefaultValue; if none differs, the result is 0.
				if (oField.TableName.ToUpper() == table.ToUpper() && oField.Value != oField.DefaultValue && oField.Name != "seq")
				{
					iMaxIndex = MaxIndexForPrint(oField);
					break;
				}
			}
			return iMaxIndex;
		}

		public string TableName(int iPos)
		{
			ArrayList lTable = new ArrayList();
			Field oField = new Field();
			for (int i=0;i<=FieldList.Count-1;++i)
			{
				oField = (Field) FieldList[i];
				if (! lTable.Contains(oField.TableName))
				{
					lTable.Add(oField.TableName);
				}
			}

			// Positions follow the order in which each table name first appears, matching
			// TableCount; a position at or past that count throws.
			return lTable[iPos].ToString();	
		}	
	}

    
}
