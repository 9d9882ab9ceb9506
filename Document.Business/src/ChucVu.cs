/*
 * Reads entries from the "ChucVu" table of the master data set that the constructor loads, and
 * turns each row into a ChucVu with its code and name. Each instance created inside a loop also
 * runs that constructor, so it loads the data set again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class ChucVu:MasterData
    {
        public ChucVu()
        {
            ds = new global::Document.Data.MasterData().Load();
        }
        public ChucVu[] ChucVus()
        {
            List<ChucVu> lst = new List<ChucVu>(0);
            DataTable dt = ds.Tables["ChucVu"];
            ChucVu ochucvu;
            foreach (DataRow dr in dt.Rows)
            {
                ochucvu = new ChucVu();
                ochucvu.Code = dr["code"].ToString();
                ochucvu.Name = dr["name"].ToString();
                lst.Add(ochucvu);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Holds the same rows as ChucVus in table order, but index 0 is a blank ChucVu, so the
        /// first real row is at index 1.
        /// </summary>
        public List<ChucVu> ChucVusbyList()
        {
            List<ChucVu> lst = new List<ChucVu>(0);
            lst.Add(new ChucVu());
            DataTable dt = ds.Tables["ChucVu"];
            ChucVu ochucvu;
            foreach (DataRow dr in dt.Rows)
            {
                ochucvu = new ChucVu();
                ochucvu.Code = dr["code"].ToString();
                ochucvu.Name = dr["name"].ToString();
                lst.Add(ochucvu);
            }
            return lst;
        }
        /// <summary>
        /// Compares codes exactly and case-sensitively and stops at the first match; if no row
        /// matches, this method sets no Code or Name on the returned instance.
        /// </summary>
        public ChucVu GetChucVu(string strCode)
        {
            DataTable dt = ds.Tables["ChucVu"];
            ChucVu ochucvu = new ChucVu();
            foreach (DataRow dr in dt.Rows)
            {
                if(dr["code"].ToString().Equals(strCode))
                {
                    ochucvu.Code = dr["code"].ToString();
                    ochucvu.Name = dr["name"].ToString();
                    break;
                }
            }
            return ochucvu;
        }
    }
}
