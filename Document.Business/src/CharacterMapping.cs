using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    /// <summary>
    /// class ánh xạ thành phần  với trường và bảng cụ thể
    /// class này có ý nghĩa khi các trường dữ liệu có tên bảng, tên trường không cố định
    /// </summary>
    public class CharacterMapping
    {
        private DataSet ds;
        private string strItemCode;
        private string strTableMapping;
        private string strFieldMapping;
        /// <summary>
        /// Each instance loads the mapping data, so every row object created below loads it again.
        /// </summary>
        private string strGlobalString;
        /// <summary>
        /// Thuộc tính mã loại thành phần
        /// </summary>
        public string ItemCode
        {
            get { return strItemCode; }
            set { strItemCode = value; }
        }
        /// <summary>
        /// Thuộc tính tên bảng
        /// </summary>
        public string TableMapping
        {
            get { return strTableMapping; }
            set { strTableMapping = value; }
        }
        /// <summary>
        /// Thuộc tính tên trường
        /// </summary>
        public string FieldMapping
        {
            get { return strFieldMapping; }
            set { strFieldMapping = value; }
        }
        public string GlobalString
        {
            get { return strGlobalString; }
            set { strGlobalString = value; }
        }

        public CharacterMapping()
        {
            ds = new global::Document.Data.CharacterMapping().Load();
        }

        /// <summary>
        /// Phương thức trả về mảng các cấu hình của toàn bộ ánh xạ thành phần-trường hiện có
        /// </summary>
        public CharacterMapping[] CharacterMappings()
        {
            List<CharacterMapping> lst = new List<CharacterMapping>(0);
            DataTable dt = ds.Tables["CharacterMapping"];
            // The rows are read through the sorted DefaultView, so they come back sorted by
            // ItemCode.
            dt.DefaultView.Sort = "[ItemCode] asc";
            CharacterMapping cm;
            foreach (DataRowView dr in dt.DefaultView)
            {
                cm = new CharacterMapping();
                cm.ItemCode = dr["ItemCode"].ToString();
                cm.TableMapping = dr["TableMapping"].ToString();
                cm.FieldMapping = dr["FieldMapping"].ToString();
                cm.GlobalString = dr["GlobalString"].ToString();
                lst.Add(cm);
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Phương thức trả lời cấu hình của một ánh xạ  thành phần-trường
        /// </summary>
        /// <param name="strTableMapping">tên bảng</param>
        /// <param name="strFieldMapping">tên trường</param>
        public CharacterMapping GetCharacterMapping(string strTableMapping,string strFieldMapping)
        {
            DataTable dt = ds.Tables["CharacterMapping"];
            CharacterMapping cm = new CharacterMapping();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["TableMapping"].ToString().Equals(strTableMapping) &&
                    dr["FieldMapping"].ToString().Equals(strFieldMapping))
                {
                    cm.ItemCode = dr["ItemCode"].ToString();
                    cm.TableMapping = dr["TableMapping"].ToString();
                    cm.FieldMapping = dr["FieldMapping"].ToString();
                    cm.GlobalString = dr["GlobalString"].ToString();
                    break;
                }
            }
            return cm;
        }

    }
}
