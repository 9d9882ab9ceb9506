/*
 * Reads the rows of the "Chuong" table from a data set loaded by the data layer and turns each row
 * into a Chuong that carries only its code and name. The constructor fills the inherited data set,
 * so every method works on a freshly loaded copy. The list form puts a blank entry first, and the
 * lookup returns a blank Chuong when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class Chuong : MasterData
    {
        public Chuong()
        {
            // Every Chuong runs this load, including each one built per row in the loops below.
            this.ds = new global::Document.Data.MasterData().Load();
        }
        public Chuong[] Chuongs()
        {
            List<Chuong> listChuong = new List<Chuong>(0);
            DataTable chuongTable = this.ds.Tables["Chuong"];
            foreach (DataRow chuongRow in chuongTable.Rows)
            {
                Chuong itemChuong = new Chuong();
                itemChuong.Code = chuongRow["code"].ToString();
                itemChuong.Name = chuongRow["name"].ToString();
                listChuong.Add(itemChuong);
            }
            return listChuong.ToArray();
        }
        public List<Chuong> ChuongsbyList()
        {
            List<Chuong> listChuong = new List<Chuong>(0);
            // This blank first entry has an empty Code and Name and comes ahead of the table's
            // rows.
            listChuong.Add(new Chuong());
            DataTable chuongTable = this.ds.Tables["Chuong"];
            foreach (DataRow chuongRow in chuongTable.Rows)
            {
                Chuong itemChuong = new Chuong();
                itemChuong.Code = chuongRow["code"].ToString();
                itemChuong.Name = chuongRow["name"].ToString();
                listChuong.Add(itemChuong);
            }
            return listChuong;
        }
        public Chuong GetChuong(string strCode)
        {
            DataTable chuongTable = ds.Tables["Chuong"];
            Chuong itemChuong = new Chuong();
            foreach (DataRow row in chuongTable.Rows)
            {
                // The match is ordinal and case-sensitive, and the first matching row wins; a null
                // code never matches, so an empty Chuong is returned.
                if (row["code"].ToString().Equals(strCode))
                {
                    itemChuong.Code = row["code"].ToString();
                    itemChuong.Name = row["name"].ToString();
                    break;
                }
            }
            return itemChuong;
        }
    }
}
