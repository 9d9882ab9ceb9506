/*
 * Lists, looks up, saves and deletes short codes in the "ShortCharacter" table of the master data
 * set, where the ShortChar column becomes Code and each row also names its DocumentGroup and
 * DocumentType. The read methods differ in their filter, in whether they add a blank first item
 * and in whether they trim Code and Name. Save and Delete change this instance's loaded copy and
 * then write every table of the data set back to the "MasterDataXml" path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Document.Business
{
    public class ShortChar:MasterData
    {
        public string DocumentGroup
        {
            get { return strDocumentGroup; }
            set { strDocumentGroup = value; }
        }
        public string DocumentType
        {
            get { return strDocumentType; }
            set { strDocumentType = value; }
        }
        /// <summary>
        /// Both fields start as "", so an entry built without those columns, such as a blank first
        /// item, reports empty strings instead of null.
        /// </summary>
        private string strDocumentGroup="";
        private string strDocumentType="";
        public ShortChar()
        {
            ds = new global::Document.Data.MasterData().Load();
        }

        /// <summary>
        /// Returns all rows in table order, with Code and Name copied untrimmed.
        /// </summary>
        public ShortChar[] ShortChars()
        {
            List<ShortChar> lst = new List<ShortChar>(0);
            DataTable dt = ds.Tables["ShortCharacter"];
            ShortChar oShortChar;
            foreach (DataRow dr in dt.Rows)
            {
                oShortChar = new ShortChar();
                oShortChar.DocumentGroup = dr["DocumentGroup"].ToString();
                oShortChar.DocumentType = dr["DocumentType"].ToString();
                oShortChar.Code = dr["ShortChar"].ToString();
                oShortChar.Name = dr["Name"].ToString();
                lst.Add(oShortChar);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Keeps rows whose DocumentGroup equals strDocGroup exactly and trims Code and Name, so a
        /// stored "TB " comes back as "TB".
        /// </summary>
        public ShortChar[] ShortChars(string strDocGroup)
        {
            List<ShortChar> lst = new List<ShortChar>(0);
            DataTable dt = ds.Tables["ShortCharacter"];
            ShortChar oShortChar;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["DocumentGroup"].ToString().Equals(strDocGroup))
                {
                    oShortChar = new ShortChar();
                    oShortChar.DocumentGroup = dr["DocumentGroup"].ToString();
                    oShortChar.DocumentType = dr["DocumentType"].ToString();
                    oShortChar.Code = dr["ShortChar"].ToString().Trim();
                    oShortChar.Name = dr["Name"].ToString().Trim();
                    lst.Add(oShortChar);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Filters on DocumentType instead, trims the same way as the group overload, and adds no
        /// blank first item.
        /// </summary>
        public List<ShortChar> ShortCharsByDocType(string strDocType)
        {
            List<ShortChar> lst = new List<ShortChar>(0);
            DataTable dt = ds.Tables["ShortCharacter"];
            ShortChar oShortChar;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["DocumentType"].ToString().Equals(strDocType))
                {
                    oShortChar = new ShortChar();
                    oShortChar.DocumentGroup = dr["DocumentGroup"].ToString();
                    oShortChar.DocumentType = dr["DocumentType"].ToString();
                    oShortChar.Code = dr["ShortChar"].ToString().Trim();
                    oShortChar.Name = dr["Name"].ToString().Trim();
                    lst.Add(oShortChar);
                }
            }
            return lst;
        }
        /// <summary>
        /// Index 0 is a blank entry, and the rows that follow depend only on strDocGroup, which is
        /// checked for each row: "1.1" and "1.4" each keep a fixed set of codes, "2.4" keeps group
        /// "2" rows plus "NQ" rows, and any other value keeps every row.
        /// </summary>
        public List<ShortChar> ShortCharsByList111(string strDocGroup)
        {
            List<ShortChar> lst = new List<ShortChar>(0);
            // This blank entry is added before the loop, so it is present even when no row
            // matches.
            lst.Add(new ShortChar());
            DataTable dt = ds.Tables["ShortCharacter"];
            ShortChar oShortChar;
            ShortChar oShortChar1;
            ShortChar oShortChar2;
            ShortChar oShortChar3;
           
            foreach (DataRow dr in dt.Rows)
            {
                if (strDocGroup == "1.1")
                {
                    // Compares the untrimmed column with three fixed codes, so a stored code with
                    // extra spaces is not picked; matching rows are trimmed when copied.
                    if (dr["ShortChar"].ToString().Equals("QH...") || dr["ShortChar"].ToString().Equals("UBTVQH") || dr["ShortChar"].ToString().Equals("HĐTP"))
                    {
                        oShortChar = new ShortChar();
                        oShortChar.DocumentGroup = dr["DocumentGroup"].ToString();
                        oShortChar.DocumentType = dr["DocumentType"].ToString();
                        oShortChar.Code = dr["ShortChar"].ToString().Trim();
                        oShortChar.Name = dr["Name"].ToString().Trim();
                        lst.Add(oShortChar);
                    }
                }
                else if (strDocGroup == "1.4")
                {
                    // Accepts eleven fixed codes; unlike the "1.1" branch, matching rows are
                    // copied without trimming.
                    if (dr["ShortChar"].ToString().Equals("Ctr") || 
                        dr["ShortChar"].ToString().Equals("KH") ||
                        dr["ShortChar"].ToString().Equals("PA")||
                        dr["ShortChar"].ToString().Equals("ĐA")||
                        dr["ShortChar"].ToString().Equals("BC")||
                        dr["ShortChar"].ToString().Equals("BB")||
                        dr["ShortChar"].ToString().Equals("HĐ")||
                        dr["ShortChar"].ToString().Equals("CT")||
                        dr["ShortChar"].ToString().Equals("TB")||
                        dr["ShortChar"].ToString().Equals("QyĐ")||
                        dr["ShortChar"].ToString().Equals("TTr"))
                    {
                        oShortChar1 = new ShortChar();
                        oShortChar1.DocumentGroup = dr["DocumentGroup"].ToString();
                        oShortChar1.DocumentType = dr["DocumentType"].ToString();
                        oShortChar1.Code = dr["ShortChar"].ToString();
                        oShortChar1.Name = dr["Name"].ToString();
                        lst.Add(oShortChar1);
                    }
                }
                else if(strDocGroup=="2.4")
                {
                    // Rows of group "2" get only Code and Name, so their DocumentGroup and
                    // DocumentType stay "". Rows of other groups are kept only when their code is
                    // "NQ"; for example, a group "1" row coded "NQ" is added with its group and
                    // type filled in.
                    if (dr["DocumentGroup"].ToString().Equals("2"))
                    {
                        oShortChar2 = new ShortChar();
                        oShortChar2.Code = dr["ShortChar"].ToString();
                        oShortChar2.Name = dr["Name"].ToString();
                        lst.Add(oShortChar2);
                     }
                    else
                      if(dr["ShortChar"].ToString().Equals("NQ"))
                    {
                        oShortChar3 = new ShortChar();
                        oShortChar3.DocumentGroup = dr["DocumentGroup"].ToString();
                        oShortChar3.DocumentType = dr["DocumentType"].ToString();
                        oShortChar3.Code = dr["ShortChar"].ToString();
                        oShortChar3.Name = dr["Name"].ToString();
                        lst.Add(oShortChar3);
                        }                       
                }
                 else
                    {
                        // Handles every other group value, such as "" or "3": each row is added
                        // untrimmed.
                        oShortChar3 = new ShortChar();
                        oShortChar3.DocumentGroup = dr["DocumentGroup"].ToString();
                        oShortChar3.DocumentType = dr["DocumentType"].ToString();
                        oShortChar3.Code = dr["ShortChar"].ToString();
                        oShortChar3.Name = dr["Name"].ToString();
                        lst.Add(oShortChar3);
                    }
  }
             return lst;      
        }      
        /// <summary>
        /// Matches the untrimmed ShortChar column exactly and returns the first hit; with no match,
        /// the result has Code and Name unset here and "" for group and type.
        /// </summary>
        public ShortChar GetShortChar(string strCode)
        {
            DataTable dt = ds.Tables["ShortCharacter"];
            ShortChar oShortChar = new ShortChar();
            foreach (DataRow dr in dt.Rows)
            {
                if(dr["ShortChar"].ToString().Equals(strCode))
                {
                    oShortChar.DocumentGroup = dr["DocumentGroup"].ToString();
                    oShortChar.DocumentType = dr["DocumentType"].ToString();
                    oShortChar.Code = dr["ShortChar"].ToString();
                    oShortChar.Name = dr["Name"].ToString();
                    break;
                }
            }
            return oShortChar;
        }
        /// <summary>
        /// Runs the same search keyed on Name instead; when two rows share a name, only the first
        /// in table order is returned.
        /// </summary>
        public ShortChar GetShortCharByName(string strName)
        {
            DataTable dt = ds.Tables["ShortCharacter"];
            ShortChar oShortChar = new ShortChar();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Name"].ToString().Equals(strName))
                {
                    oShortChar.DocumentGroup = dr["DocumentGroup"].ToString();
                    oShortChar.DocumentType = dr["DocumentType"].ToString();
                    oShortChar.Code = dr["ShortChar"].ToString();
                    oShortChar.Name = dr["Name"].ToString();
                    break;
                }
            }
            return oShortChar;
        }
        /// <summary>
        /// Works as insert-or-update keyed on the ShortChar column: a found row has all four
        /// columns overwritten, including its group and type, and a new row is added only after it
        /// is filled in.
        /// </summary>
        public bool Save(string strCode, string strName, string strDocumentGroup, string strDocumentType)
        {
            try
            {
                bool blnflagNew = true;
                DataTable dt = ds.Tables["ShortCharacter"];
                DataRow dr = null;
                foreach (DataRow drChild in dt.Rows)
                {
                    if (drChild["ShortChar"].ToString().Equals(strCode))
                    {
                        blnflagNew = false;
                        dr = drChild;
                        break;
                    }
                }
                // A row from NewRow stays detached until Rows.Add, which blnflagNew triggers only
                // for codes not found above.
                if (dr == null)
                    dr = dt.NewRow();

                dr["DocumentGroup"] = strDocumentGroup;
                dr["DocumentType"] = strDocumentType;
                dr["ShortChar"] = strCode;
                dr["Name"] = strName;
                if (blnflagNew)
                    dt.Rows.Add(dr);
                // Any exception, including a failed file write, returns false, while the in-memory
                // row change above stays in place.
                string strPath = new DataLocation.Location().Path("MasterDataXml");
                ds.AcceptChanges();
                ds.WriteXml(strPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when no row carries strCode or when an exception occurs; otherwise the
        /// first matching row is removed and the data set is rewritten.
        /// </summary>
        public bool Delete(string strCode)
        {
            try
            {
                DataTable dt = ds.Tables["ShortCharacter"];
                DataRow dr = null;
                foreach (DataRow drChild in dt.Rows)
                {
                    if (drChild["ShortChar"].ToString().Equals(strCode))
                    {
                        dr = drChild;
                        break;
                    }
                }
                if (dr == null)
                    return false;
                // Rows.Remove takes the row out of the table at once, so AcceptChanges has no
                // pending deletion left for it, and the written file simply lacks the row.
                dt.Rows.Remove(dr);
                string strPath = new DataLocation.Location().Path("MasterDataXml");
                ds.AcceptChanges();
                ds.WriteXml(strPath);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
