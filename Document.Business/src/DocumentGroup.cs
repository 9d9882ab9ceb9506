/*
 * Lists and looks up document groups in the "DocumentGroup" table of the master data set that each
 * instance loads in its constructor. The list methods set a sort on the table's DefaultView and
 * read through it, so that sort stays on the view for anything else that later reads the same
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    public class DocumentGroup:MasterData
    {
        public DocumentGroup()
        {
            ds = new global::Document.Data.MasterData().Load();
        }

        public DocumentGroup[] DocumentGroups()
        {
            List<DocumentGroup> lst = new List<DocumentGroup>(0);
            DataTable dt = ds.Tables["DocumentGroup"];
            // The rows are read through the sorted DefaultView, so the array follows Code order.
            dt.DefaultView.Sort = "[Code] asc";
            DocumentGroup oDocumentGroup;
            foreach (DataRowView dr in dt.DefaultView)
            {
                oDocumentGroup = new DocumentGroup();
                oDocumentGroup.Code = dr["Code"].ToString();
                oDocumentGroup.Name = dr["Name"].ToString();
                lst.Add(oDocumentGroup);
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Keeps only rows whose Code equals strDocGroupCode exactly, so the array is empty when
        /// nothing matches and has more than one item only if a Code repeats.
        /// </summary>
        public DocumentGroup[] DocumentGroups(string strDocGroupCode)
        {
            List<DocumentGroup> lst = new List<DocumentGroup>(0);
            DataTable dt = ds.Tables["DocumentGroup"];
            dt.DefaultView.Sort = "[Code] asc";
            DocumentGroup oDocumentGroup;
            foreach (DataRowView dr in dt.DefaultView)
            {
                if (dr["Code"].ToString().Equals(strDocGroupCode))
                {
                    oDocumentGroup = new DocumentGroup();
                    oDocumentGroup.Code = dr["Code"].ToString();
                    oDocumentGroup.Name = dr["Name"].ToString();
                    lst.Add(oDocumentGroup);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Scans the unsorted Rows in table order and returns the first exact Code match; with no
        /// match, the new instance comes back with no Code or Name set here.
        /// </summary>
        public DocumentGroup GetDocumentGroup(string strCode)
        {
            DataTable dt = ds.Tables["DocumentGroup"];
            DocumentGroup oDocumentGroup = new DocumentGroup();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Code"].ToString().Equals(strCode))
                {
                    oDocumentGroup.Code = dr["Code"].ToString();
                    oDocumentGroup.Name = dr["Name"].ToString();
                    break;
                }
            }
            return oDocumentGroup;
        }
    }
}
