/*
 * Loads one settings record through the data-layer Configuration class and exposes it as
 * read/write properties: a KhoGiay value, two sets of four margins, a MirrorMargins flag,
 * CurrentYear, several agency names, DiaDanh and contact details. The constructor fills everything
 * from the first row returned by GetConfiguration, and Save sends every property back in one call.
 * Document.CreateDocumentFileName creates a new instance on each call, so each such call reads the
 * settings again.
 */
using System.Data;

namespace Document.Business
{
    public class Configuration
    {
        /// <summary>
        /// Numeric settings start at 0 and keep that value when the settings table returns no rows.
        /// </summary>
        private int intKhoGiay = 0;
        private int intMarginTop = 0;
        private int intMarginBottom = 0;
        private int intMarginLeft = 0;
        private int intMarginRight = 0;
        private int intMirrorMargins = 0;
        private int intAfterMarginTop = 0;
        private int intAfterMarginBottom = 0;
        private int intAfterMarginLeft = 0;
        private int intAfterMarginRight = 0;
        private int intCurrentYear = 0;
        /// <summary>
        /// These name fields have no initializer, so they stay null if no row is loaded, unlike the
        /// contact fields below, which default to empty strings.
        /// </summary>
        private string strTenCoQuanCapTren;
        private string strTenCoQuanBanHanh;
        private string strTenTatCoQuanBanHanh;
        private string strTenTatCoQuanSoanThao;
        private string strDiaDanh;
        private string strAddress = "";
        private string strPhone = "";
        private string strFax = "";
        private string strEmail = "";
        private string strWebsite = "";

        public string TenCoQuanCapTren
        {
            get { return strTenCoQuanCapTren; }
            set { strTenCoQuanCapTren = value; }
        }

        public string TenCoQuanBanHanh
        {
            get { return strTenCoQuanBanHanh; }
            set { strTenCoQuanBanHanh = value; }
        }

        public string TenTatCoQuanBanHanh
        {
            get { return strTenTatCoQuanBanHanh; }
            set { strTenTatCoQuanBanHanh = value; }
        }

        public string TenTatCoQuanSoanThao
        {
            get { return strTenTatCoQuanSoanThao; }
            set { strTenTatCoQuanSoanThao = value; }
        }

        public string DiaDanh
        {
            get { return strDiaDanh; }
            set { strDiaDanh = value; }
        }

        public string Address
        {
            get { return strAddress; }
            set { strAddress = value; }
        }

        public string Phone
        {
            get { return strPhone; }
            set { strPhone = value; }
        }

        public string Fax
        {
            get { return strFax; }
            set { strFax = value; }
        }

        public string Email
        {
            get { return strEmail; }
            set { strEmail = value; }
        }

        public string Website
        {
            get { return strWebsite; }
            set { strWebsite = value; }
        }

        public int KhoGiay
        {
            get { return intKhoGiay; }
            set { intKhoGiay = value; }
        }

        public int MarginTop
        {
            get { return intMarginTop; }
            set { intMarginTop = value; }
        }

        public int MarginBottom
        {
            get { return intMarginBottom; }
            set { intMarginBottom = value; }
        }

        public int MarginLeft
        {
            get { return intMarginLeft; }
            set { intMarginLeft = value; }
        }

        public int MarginRight
        {
            get { return intMarginRight; }
            set { intMarginRight = value; }
        }

        public int MirrorMargins
        {
            get { return intMirrorMargins; }
            set { intMirrorMargins = value; }
        }

        public int AfterMarginTop
        {
            get { return intAfterMarginTop; }
            set { intAfterMarginTop = value; }
        }

        public int AfterMarginBottom
        {
            get { return intAfterMarginBottom; }
            set { intAfterMarginBottom = value; }
        }

        public int AfterMarginLeft
        {
            get { return intAfterMarginLeft; }
            set { intAfterMarginLeft = value; }
        }

        public int AfterMarginRight
        {
            get { return intAfterMarginRight; }
            set { intAfterMarginRight = value; }
        }

        public int CurrentYear
        {
            get { return intCurrentYear; }
            set { intCurrentYear = value; }
        }

        /// <summary>
        /// Only row 0 is read and any further rows are ignored. The (int) casts unbox directly, so
        /// each numeric column must hold a boxed Int32; a DBNull or a value of another numeric type
        /// throws InvalidCastException, and the exception escapes the constructor.
        /// </summary>
        public Configuration()
        {
            DataTable dtb = new global::Document.Data.Configuration().GetConfiguration();
            if (dtb.Rows.Count > 0)
            {
                DataRow dtr = dtb.Rows[0];
                KhoGiay = (int)dtr["KhoGiay"];
                MarginTop = (int)dtr["MarginTop"];
                MarginBottom = (int)dtr["MarginBotton"];
                MarginLeft = (int)dtr["MarginLeft"];
                MarginRight = (int)dtr["MarginRight"];
                MirrorMargins = (int)dtr["MirrorMargins"];
                AfterMarginTop = (int)dtr["AfterMarginTop"];
                AfterMarginBottom = (int)dtr["AfterMarginBotton"];
                AfterMarginLeft = (int)dtr["AfterMarginLeft"];
                AfterMarginRight = (int)dtr["AfterMarginRight"];
                CurrentYear = (int)dtr["CurrentYear"];
                // Prefixing with an empty string turns a DBNull column into an empty string
                // instead of throwing, so text settings can never be null after a row is loaded.
                strTenCoQuanCapTren = "" + dtr["CoQuanCapTren"];
                strTenCoQuanBanHanh = "" + dtr["CoQuanBanHanh"];
                strTenTatCoQuanBanHanh = "" + dtr["TenTatCoQuanBanHanh"];
                strTenTatCoQuanSoanThao = "" + dtr["TenTatCoQuanSoanThao"];
                strDiaDanh = "" + dtr["DiaDanh"];
                strAddress = "" + dtr["Address"];
                strPhone = "" + dtr["Phone"];
                strFax = "" + dtr["Fax"];
                strEmail = "" + dtr["Email"];
                strWebsite = "" + dtr["Website"];
            }
        }

        /// <summary>
        /// Values are passed by position, so the argument order must match the data layer's
        /// parameter order; swapping two margins would store each under the other's name. The
        /// result is whatever the data layer's Save returns.
        /// </summary>
        public bool Save()
        {
            return new global::Document.Data.Configuration().Save(KhoGiay, MarginTop, MarginBottom, MarginLeft, MarginRight, MirrorMargins,
                AfterMarginTop, AfterMarginBottom, AfterMarginLeft, AfterMarginRight, CurrentYear, TenCoQuanCapTren, TenCoQuanBanHanh,
                TenTatCoQuanBanHanh, TenTatCoQuanSoanThao, DiaDanh, Address, Phone, Fax, Email, Website);
        }
    }
}
