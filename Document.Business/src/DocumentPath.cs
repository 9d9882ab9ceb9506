/*
 * Holds the base folder recorded for one year, which is read from and saved through the data
 * layer's path table.
 */
using System.Data;
using Document.Data;

namespace Document.Business
{
    public class DocumentPath
    {
        private int intYear;
        public int YearPath
        {
            get { return this.intYear; }
            set { this.intYear = value; }
        }
        private string strPath;
        public string Path
        {
            get { return this.strPath; }
            set { this.strPath = value; }
        }

        public DocumentPath()
        {
        }
        public DocumentPath(int intYear)
        {
            DataTable table = new global::Document.Data.DocumentPath().GetDocumentPaths();
            DataView view = new DataView(table);
            // Builds a filter such as "Year=2024"; with no matching row, YearPath stays 0 and Path
            // stays null.
            view.RowFilter = "Year=" + intYear.ToString();
            if (view.Count > 0)
            {
                // Only the first matching row is used, and the cast needs the Year column to hold
                // an int.
                this.YearPath = (int)view[0]["Year"];
                this.Path = view[0]["Path"].ToString();
            }
        }
        public bool Save()
        {
            return new global::Document.Data.DocumentPath().Save(this.YearPath, this.Path);
        }
    }
}
