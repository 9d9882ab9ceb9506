using System;
using System.Collections.Generic;
using System.Data;

namespace Document.Business
{
    /// <summary>
    /// class chứa các thuộc tính cấu hình cho các loại văn bản
    /// </summary>
    public class DocumentConfig
    {
        /// <summary>
        /// Each instance loads the whole configuration DataSet in its constructor, so every object
        /// built in the loops below loads it again.
        /// </summary>
        private string strDocumentSchemaPath;
        private string strDocumentPath;
        private DataSet ds;
        private string strItemCode;
        private string strItemName;
        private int intCharacterType;
        private int intCharacterSize;
        private int intCharacterStyle;
        private bool blnBold;
        private string strSizeRange;

        /// <summary>
        /// Thuộc tính cho biết mã thành phần
        /// </summary>
        public string ItemCode
        {
            get { return strItemCode; }
            set { strItemCode = value; }
        }
        /// <summary>
        /// Thuộc tính cho biết tên thành phần
        /// </summary>
        public string ItemName
        {
            get { return strItemName; }
            set { strItemName = value; }
        }
        /// <summary>
        /// Thuộc tính cho biết loại thành phần
        /// </summary>
        public int CharacterType
        {
            get { return intCharacterType; }
            set { intCharacterType = value; }
        }

        /// <summary>
        /// Thuộc tính cho biết kích cỡ thành phần
        /// </summary>
        public int CharacterSize
        {
            get { return intCharacterSize; }
            set { intCharacterSize = value; }
        }
        /// <summary>
        /// Thuộc tính cho biết kiểu chữ
        /// </summary>
        public int CharacterStyle
        {
            get { return intCharacterStyle; }
            set { intCharacterStyle = value; }
        }
        /// <summary>
        /// Kiểu chữ là đậm hay không
        /// </summary>
        public bool Bold
        {
            get { return blnBold; }
            set { blnBold = value; }
        }
        /// <summary>
        /// Trường lưu trữ khoảng số thứ tự của từng loại văn bản
        /// </summary>
        public string SizeRange
        {
            get { return strSizeRange; }
            set { strSizeRange = value; }
        }
        /// <summary>
        /// Loads the configuration data once per instance. The lookups below read only this
        /// in-memory copy, so edits to the store made after construction are not seen.
        /// </summary>
        public DocumentConfig()
        {
            ds = new global::Document.Data.DocumentConfig().Load();
        }

        /// <summary>
        /// Phương thức trả về mảng chứa các cấu hình của các loại thành phần 
        /// </summary>
        public DocumentConfig[] DocumentConfigs()
        {
            List<DocumentConfig> lst = new List<DocumentConfig>(0);
            DataTable dt = ds.Tables["DocumentConfig"];
            // The loop below visits the rows through the sorted DefaultView, so the result is
            // sorted by ItemCode.
            dt.DefaultView.Sort = "[ItemCode] asc";
            DocumentConfig documentConfig;
            foreach (DataRowView dr in dt.DefaultView)
            {
                documentConfig = new DocumentConfig();
                documentConfig.ItemCode = dr["ItemCode"].ToString();
                documentConfig.ItemName = dr["ItemName"].ToString();
                // int.Parse throws on an empty or non-numeric cell. One bad row makes the whole
                // call fail, because nothing here catches the exception.
                documentConfig.CharacterType = int.Parse(dr["CharacterType"].ToString());
                documentConfig.CharacterSize = int.Parse(dr["CharacterSize"].ToString());
                documentConfig.CharacterStyle = int.Parse(dr["CharacterStyle"].ToString());
                // bool.Parse accepts only "True" or "False" in any letter case, with surrounding
                // spaces allowed. Any other text, including an empty cell, throws.
                documentConfig.Bold = bool.Parse(dr["Bold"].ToString());
                documentConfig.SizeRange = dr["SizeRange"].ToString();
                lst.Add(documentConfig);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Phương thức trả về cấu hình của loại thành phần
        /// </summary>
        /// <param name="strItemCode">mã loại thành phần</param>
        public DocumentConfig GetDocumentConfig(string strItemCode)
        {
            DataTable dt = ds.Tables["DocumentConfig"];
            DocumentConfig documentConfig = new DocumentConfig();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["ItemCode"].ToString().Equals(strItemCode))
                {
                    documentConfig.ItemCode = dr["ItemCode"].ToString();
                    documentConfig.ItemName = dr["ItemName"].ToString();
                    documentConfig.CharacterType = int.Parse(dr["CharacterType"].ToString());
                    documentConfig.CharacterSize = int.Parse(dr["CharacterSize"].ToString());
                    documentConfig.CharacterStyle = int.Parse(dr["CharacterStyle"].ToString());
                    documentConfig.Bold = bool.Parse(dr["Bold"].ToString());
                    documentConfig.SizeRange = dr["SizeRange"].ToString();
                    break;
                }
            }
            return documentConfig;
        }

        /// <summary>
        /// Phương thức ghi lại cấu hình của loại thành phần
        /// </summary>
        public bool Save()
        {
            try
            {
                // The data layer receives every setting except SizeRange. Any exception is turned
                // into a false result, so the caller cannot tell the causes apart.
                return new global::Document.Data.DocumentConfig().Save(
                                strItemCode,
                                strItemName,
                                intCharacterType,
                                intCharacterSize,
                                intCharacterStyle,
                                blnBold);
            }
            catch
            {
                return false;
            }
        }
    }
}
