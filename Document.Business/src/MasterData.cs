/*
 * Provides a code-and-name base class for lookup lists, plus one such list, Phamvi, read from the
 * "Phamvi" table of the data set that the data layer loads. Subclasses fill the protected data set
 * in their own constructors, and the base leaves it null. Phamvi offers an array of all rows, a
 * list led by a blank entry, and a lookup by code that returns a blank item when no row matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using schema;

namespace Document.Business
{
    public class MasterData
    {
        /// <summary>
        /// Stays null unless a subclass constructor assigns it.
        /// </summary>
        protected DataSet @ds;
        private string strCode = string.Empty;
        public string Code
        {
            get
            {
                return this.strCode;
            }
            set
            {
                this.strCode = value;
            }
        }
        private string strName = string.Empty;
        public string Name
        {
            get
            {
                return this.strName;
            }
            set
            {
                this.strName = value;
            }
        }

        public MasterData()
        {
        }
    }

    public class Phamvi : MasterData
    {
        public Phamvi()
        {
            this.ds = new global::Document.Data.MasterData().Load();
        }
        public Phamvi[] Phamvis()
        {
            List<Phamvi> list = new List<Phamvi>(0);
            DataTable table = this.ds.Tables["Phamvi"];
            foreach (DataRow row in table.Rows)
            {
                Phamvi item = new Phamvi();
                item.Code = row["code"].ToString();
                item.Name = row["name"].ToString();
                list.Add(item);
            }
            return list.ToArray();
        }
        public List<Phamvi> PhamvisbyList()
        {
            List<Phamvi> list = new List<Phamvi>(0);
            // This blank first entry has an empty Code and Name.
            list.Add(new Phamvi());
            DataTable table = this.ds.Tables["Phamvi"];
            foreach (DataRow row in table.Rows)
            {
                Phamvi item = new Phamvi();
                item.Code = row["code"].ToString();
                item.Name = row["name"].ToString();
                list.Add(item);
            }
            return list;
        }
        public Phamvi GetPhamvi(string strCode)
        {
            DataTable table = ds.Tables["Phamvi"];
            Phamvi item = new Phamvi();
            foreach (DataRow row in table.Rows)
            {
                // The match is case-sensitive and the first match wins; otherwise the item keeps
                // an empty Code and Name.
                if (row["code"].ToString().Equals(strCode))
                {
                    item.Code = row["code"].ToString();
                    item.Name = row["name"].ToString();
                    break;
                }
            }
            return item;
        }
    }
}
