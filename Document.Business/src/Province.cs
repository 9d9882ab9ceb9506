/*
 * Lists and looks up provinces in the "vn-province" table of the master data set that the
 * constructor loads, turning each row into a Province with its code and name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class Province:MasterData
    {
        public Province()
        {
            ds = new global::Document.Data.MasterData().Load();
        }

        /// <summary>
        /// Rows come back in table order, since no sort is set on this table.
        /// </summary>
        public Province[] Provinces()
        {
            List<Province> lst = new List<Province>(0);
            DataTable dt = ds.Tables["vn-province"];
            Province province;
            foreach (DataRow dr in dt.Rows)
            {
                province = new Province();
                province.Code = dr["code"].ToString();
                province.Name = dr["name"].ToString();
                lst.Add(province);
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Compares codes exactly and stops at the first match; with no match, the returned
        /// Province has no Code or Name set here.
        /// </summary>
        public Province GetProvince(string strCode)
        {
            DataTable dt = ds.Tables["vn-province"];
            Province province = new Province();
            foreach (DataRow dr in dt.Rows)
            {
                if(dr["code"].ToString().Equals(strCode))
                {
                    province.Code = dr["code"].ToString();
                    province.Name = dr["name"].ToString();
                    break;
                }
            }
            return province;
        }
    }
}
