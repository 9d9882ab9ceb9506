/*
 * Lists and looks up QuyenHan entries in the "QuyenHan" table of the master data set that the
 * constructor loads. The row coded "TM." is handled apart: the plain list always drops it, the
 * list overload drops it only for certain document types, and the single lookup returns it like
 * any other row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class QuyenHan:MasterData
    {
        public QuyenHan()
        {
            ds = new global::Document.Data.MasterData().Load();
        }
        public QuyenHan[] QuyenHans()
        {
            List<QuyenHan> lst = new List<QuyenHan>(0);
            DataTable dt = ds.Tables["QuyenHan"];
            QuyenHan oQuyenHan;
            foreach (DataRow dr in dt.Rows)
            {
                if(!dr["code"].ToString().Equals("TM."))
                {
                    oQuyenHan = new QuyenHan();
                    oQuyenHan.Code = dr["code"].ToString();
                    oQuyenHan.Name = dr["name"].ToString();
                    lst.Add(oQuyenHan);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// The result starts with a blank entry. The document type test does not depend on the row,
        /// so it picks one behaviour for the whole loop: for "1.6", "TM." is skipped, and for
        /// "1.5", which is not among the five listed types, every row is kept.
        /// </summary>
        public List<QuyenHan> QuyenHansByList(string strDocType)
        {
            List<QuyenHan> lst = new List<QuyenHan>(0);
            lst.Add(new QuyenHan());
            DataTable dt = ds.Tables["QuyenHan"];
            QuyenHan oQuyenHan;
            QuyenHan oQuyenHan1;
            foreach (DataRow dr in dt.Rows)
            {
                if (strDocType=="1.1.1"||strDocType=="1.1.2"||strDocType=="1.6"||strDocType=="1.7"||strDocType=="1.8") 
            {
                    if(!dr["code"].ToString().Equals("TM."))
                    {
                        oQuyenHan = new QuyenHan();
                        oQuyenHan.Code = dr["code"].ToString();
                        oQuyenHan.Name = dr["name"].ToString();
                        lst.Add(oQuyenHan);
                    }
                
                }
            else
                    {
                        oQuyenHan1 = new QuyenHan();
                            oQuyenHan1.Code = dr["code"].ToString();
                            oQuyenHan1.Name = dr["name"].ToString();
                            lst.Add(oQuyenHan1);
                    }

}
             return lst;
        }
        /// <summary>
        /// The first exact code match wins, "TM." included; with no match, the returned entry has
        /// no Code or Name set here.
        /// </summary>
        public QuyenHan GetQuyenHan(string strCode)
        {
            DataTable dt = ds.Tables["QuyenHan"];
            QuyenHan oQuyenHan = new QuyenHan();
            foreach (DataRow dr in dt.Rows)
            {
                if(dr["code"].ToString().Equals(strCode))
                {
                    oQuyenHan.Code = dr["code"].ToString();
                    oQuyenHan.Name = dr["name"].ToString();
                    break;
                }
            }
            return oQuyenHan;
        }
    }
}
