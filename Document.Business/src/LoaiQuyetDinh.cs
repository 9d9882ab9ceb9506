/*
 * Lists and looks up LoaiQuyetDinh entries in the "LoaiQuyetDinh" table of the master data set
 * that the constructor loads. Rows come back in table order with no sort applied, and each entry
 * carries only a code and a name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class LoaiQuyetDinh:MasterData
    {
        public LoaiQuyetDinh()
        {
            ds = new global::Document.Data.MasterData().Load();
        }
        public LoaiQuyetDinh[] LoaiQuyetDinhs()
        {
            List<LoaiQuyetDinh> lst = new List<LoaiQuyetDinh>(0);
            DataTable dt = ds.Tables["LoaiQuyetDinh"];
            LoaiQuyetDinh oLoaiQuyetDinh;
            foreach (DataRow dr in dt.Rows)
            {
                oLoaiQuyetDinh = new LoaiQuyetDinh();
                oLoaiQuyetDinh.Code = dr["code"].ToString();
                oLoaiQuyetDinh.Name = dr["name"].ToString();
                lst.Add(oLoaiQuyetDinh);
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Returns a blank entry at index 0 followed by every row of the table in table order, so a
        /// table of 5 rows gives a list of 6.
        /// </summary>
        public List<LoaiQuyetDinh> LoaiQuyetDinhsbyList(string strDocType)
        {
            List<LoaiQuyetDinh> lst = new List<LoaiQuyetDinh>(0);
            lst.Add(new LoaiQuyetDinh());
            DataTable dt = ds.Tables["LoaiQuyetDinh"];
            LoaiQuyetDinh oLoaiQuyetDinh;
      foreach (DataRow dr in dt.Rows)
            {
                oLoaiQuyetDinh = new LoaiQuyetDinh();
                oLoaiQuyetDinh.Code = dr["code"].ToString();
                oLoaiQuyetDinh.Name = dr["name"].ToString();
                lst.Add(oLoaiQuyetDinh);
            }
            return lst;
        }
        /// <summary>
        /// The first exact, case-sensitive code match wins; when no row matches, this method sets
        /// no Code or Name on the returned entry.
        /// </summary>
        public LoaiQuyetDinh GetLoaiQuyetDinh(string strCode)
        {
        DataTable dt = ds.Tables["LoaiQuyetDinh"];
  LoaiQuyetDinh oLoaiQuyetDinh = new LoaiQuyetDinh();
            foreach (DataRow dr in dt.Rows)
            {
         if (dr["code"].ToString().Equals(strCode))
                {
                    oLoaiQuyetDinh.Code = dr["code"].ToString();
                    oLoaiQuyetDinh.Name = dr["name"].ToString();
                    break;
                }
            }
            return oLoaiQuyetDinh;
        }
  }
}
