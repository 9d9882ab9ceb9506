/*
 * Maps a source field and table pair to a destination table and field, using the "FieldMapping"
 * table loaded from the data layer. The two-argument constructor runs the lookup and copies the
 * found values onto itself, so that object carries the mapping directly.
 */
using System;
using System.Data;

namespace Document.Business
{
    public class FieldMapping
    {
        private DataSet ds;
        private string _FieldSource = "";
        private string _TableSource = "";
        private string _TableDes = "";
        private string _FieldDes = "";

        /// <summary>
        /// Each accessor joins the value to string.Empty, which turns null into "", so setting null
        /// and reading it back gives an empty string.
        /// </summary>
        public string FieldSource
        {
            get { return string.Empty + _FieldSource; }
            set { _FieldSource = string.Empty + value; }
        }

        public string TableSource
        {
            get { return string.Empty + _TableSource; }
            set { _TableSource = string.Empty + value; }
        }

        public string TableDes
        {
            get { return string.Empty + _TableDes; }
            set { _TableDes = string.Empty + value; }
        }

        public string FieldDes
        {
            get { return string.Empty + _FieldDes; }
            set { _FieldDes = string.Empty + value; }
        }
        public FieldMapping()
        {
            ds = new global::Document.Data.FieldMapping().Load();
        }
        public FieldMapping(string fieldName, string tableName)
        {
            ds = new global::Document.Data.FieldMapping().Load();
            // GetFieldMapping builds another FieldMapping through the parameterless constructor,
            // which loads the data set a second time; its four values are then copied here.
            FieldMapping oMapping = GetFieldMapping(fieldName, tableName);
            FieldSource = oMapping.FieldSource;
            TableSource = oMapping.TableSource;
            TableDes = oMapping.TableDes;
            FieldDes = oMapping.FieldDes;
        }

        public FieldMapping GetFieldMapping(string fieldName, string tableName)
        {
            DataTable dt = ds.Tables["FieldMapping"];
            FieldMapping oFieldMapping = new FieldMapping();
            foreach (DataRow dr in dt.Rows)
            {
                // Both the field name and the table name must match exactly, and the first such
                // row wins; with no match, the result keeps all four values as "".
                if (dr["FieldSource"].ToString().Equals(fieldName) &&
                    dr["TableSource"].ToString().Equals(tableName))
                {
                    oFieldMapping.FieldSource = dr["FieldSource"].ToString();
                    oFieldMapping.TableSource = dr["TableSource"].ToString();
                    oFieldMapping.TableDes = dr["TableDes"].ToString();
                    oFieldMapping.FieldDes = dr["FieldDes"].ToString();
                    break;
                }
            }
            return oFieldMapping;
        }
    }
}
