/*
 * Reads and edits Noiden entries in the "Noiden" table of the master data set. The read methods
 * build new objects from the rows, while Save and Delete change this instance's loaded copy and
 * then write the whole data set, every table in it, to the path DataLocation returns for
 * "MasterDataXml". An instance loaded before another instance saves keeps its older copy and
 * writes that copy back when it saves.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class Noiden:MasterData
    {
        public Noiden()
        {
            ds = new global::Document.Data.MasterData().Load();
        }
        public Noiden[] Noidens()
        {
            List<Noiden> lst = new List<Noiden>(0);
            DataTable dt = ds.Tables["Noiden"];
            Noiden oNoiden;
            foreach (DataRow dr in dt.Rows)
            {
                oNoiden = new Noiden();
                oNoiden.Code = dr["code"].ToString();
                oNoiden.Name = dr["name"].ToString();
                lst.Add(oNoiden);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Index 0 holds a blank Noiden, and the table's rows follow in table order.
        /// </summary>
        public List<Noiden> NoidensbyList()
        {
            List<Noiden> lst = new List<Noiden>(0);
            lst.Add(new Noiden());
            DataTable dt = ds.Tables["Noiden"];
            Noiden oNoiden;
            foreach (DataRow dr in dt.Rows)
            {
                oNoiden = new Noiden();
                oNoiden.Code = dr["code"].ToString();
                oNoiden.Name = dr["name"].ToString();
                lst.Add(oNoiden);
            }
            return lst;
        }
        /// <summary>
        /// The first exact Code match wins; with no match, the returned Noiden has nothing set
        /// here.
        /// </summary>
        public Noiden GetNoiden(string strCode)
        {
            DataTable dt = ds.Tables["Noiden"];
            Noiden oNoiden = new Noiden();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["code"].ToString().Equals(strCode))
                {
                    oNoiden.Code = dr["code"].ToString();
                    oNoiden.Name = dr["name"].ToString();
                    break;
                }
            }
            return oNoiden;
        }
        /// <summary>
        /// Works as insert-or-update keyed on Code: an existing row is overwritten in place;
        /// otherwise a new row is created and added only after its values are filled in.
        /// </summary>
        public bool Save(string strCode, string strName)
        {
            try
            {
                bool blnflagNew = true;
                DataTable dt = ds.Tables["Noiden"];
                DataRow dr = null;
                foreach (DataRow drChild in dt.Rows)
                {
                    if (drChild["Code"].ToString().Equals(strCode))
                    {
                        blnflagNew = false;
                        dr = drChild;
                        break;
                    }
                }
                if (dr == null)
                    dr = dt.NewRow();
                dr["Code"] = strCode;
                dr["Name"] = strName;
                if (blnflagNew)
                    dt.Rows.Add(dr);
                // Any exception, including a failed write, makes the method return false, but the
                // row change made above stays in this instance's data set.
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
        /// Returns false both when no row has strCode and when an exception is thrown; only a found
        /// row is removed and then written out.
        /// </summary>
        public bool Delete(string strCode)
        {
            try
            {
                DataTable dt = ds.Tables["Noiden"];
                DataRow dr = null;
                foreach (DataRow drChild in dt.Rows)
                {
                    if (drChild["Code"].ToString().Equals(strCode))
                    {
                        dr = drChild;
                        break;
                    }
                }
                if (dr == null)
                    return false;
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
