/*
 * Lists and looks up document types in the "DocumentType" table of the master data set that the
 * constructor loads. Each row has a DocumentGroup column, which lets one overload return only the
 * types of a single group. The lists come through the Code-sorted DefaultView, while the single
 * lookup scans the raw rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Document.Business
{
    public class DocumentType:MasterData
    {
        public DocumentType()
        {
            ds = new global::Document.Data.MasterData().Load();
        }

        public DocumentType[] GetDocumentTypes()
        {
            List<DocumentType> lst = new List<DocumentType>(0);
            DataTable dt = ds.Tables["DocumentType"];
            // The rows are read through the sorted DefaultView, so the array is sorted by Code.
            dt.DefaultView.Sort = "[Code] asc";
            DocumentType oDocumentType;
            foreach (DataRowView dr in dt.DefaultView)
            {
                oDocumentType = new DocumentType();
                oDocumentType.Code = dr["Code"].ToString();
                oDocumentType.Name = dr["Name"].ToString();

                lst.Add(oDocumentType);
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Filters on the DocumentGroup column, not on Code: for strDocGroup "1.1", only rows whose
        /// DocumentGroup is exactly "1.1" are kept, in Code order.
        /// </summary>
        public DocumentType[] GetDocumentTypes(string strDocGroup)
        {
            List<DocumentType> lst = new List<DocumentType>(0);
            DataTable dt = ds.Tables["DocumentType"];
            dt.DefaultView.Sort = "[Code] asc";
            DocumentType oDocumentType;
            foreach (DataRowView dr in dt.DefaultView)
            {
                if (dr["DocumentGroup"].ToString().Equals(strDocGroup))
                {
                    oDocumentType = new DocumentType();
                    oDocumentType.Code = dr["Code"].ToString();
                    oDocumentType.Name = dr["Name"].ToString();

                    lst.Add(oDocumentType);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Returns the first row whose Code matches exactly; if none matches, this method leaves
        /// Code and Name unset on the returned instance.
        /// </summary>
        public DocumentType GetDocumentType(string strCode)
        {
            DataTable dt = ds.Tables["DocumentType"];
            DocumentType oDocumentType = new DocumentType();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Code"].ToString().Equals(strCode))
                {
                    oDocumentType.Code = dr["Code"].ToString();
                    oDocumentType.Name = dr["Name"].ToString();

                    break;
                }
            }
            return oDocumentType;
        }
     }
}
