namespace TTLT55
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.TTLT5501_staMain = new System.Windows.Forms.StatusStrip();
            this.itemLoggedUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.itemCurrentDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.TTLT5501_mnuMain = new System.Windows.Forms.MenuStrip();
            this.TTLT5501_mniSystemAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniConfiguaration = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniUserManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniApplicationTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniDocumentConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TTLT5501_mniDanhMucNoiDen = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniDanhMucQuyenHan = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniDanhMucChucVu = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniSep01 = new System.Windows.Forms.ToolStripSeparator();
            this.TTLT5501_mniLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniSep02 = new System.Windows.Forms.ToolStripSeparator();
            this.TTLT5501_mniExit = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniFilingManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniApplicationsManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni11 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni11_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni11_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni12 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni13 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni131 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni14 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni15 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni16 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni17 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni18 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni19 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni110 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni111 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni112 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni113 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni114 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni115 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni116 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni117 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni118 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mni119 = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniBanSaoVanban = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniWindowCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_mniHelpOffline = new System.Windows.Forms.ToolStripMenuItem();
            this.TTLT5501_tbrMain = new System.Windows.Forms.ToolStrip();
            this.TTLT5501_cmdFilingManagement = new System.Windows.Forms.ToolStripButton();
            this.TTLT5501_cmdStatistic = new System.Windows.Forms.ToolStripButton();
            this.TTLT5501_cmdTool = new System.Windows.Forms.ToolStripButton();
            this.TTLT5501_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5501_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5501_staMain.SuspendLayout();
            this.TTLT5501_mnuMain.SuspendLayout();
            this.TTLT5501_tbrMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5501_staMain
            // 
            this.TTLT5501_staMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemLoggedUser,
            this.itemCurrentDate});
            this.TTLT5501_staMain.Location = new System.Drawing.Point(0, 544);
            this.TTLT5501_staMain.Name = "TTLT5501_staMain";
            this.TTLT5501_staMain.Size = new System.Drawing.Size(792, 25);
            this.TTLT5501_staMain.TabIndex = 19;
            this.TTLT5501_staMain.Text = "TTLT5501_staMain";
            // 
            // itemLoggedUser
            // 
            this.itemLoggedUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.itemLoggedUser.Image = ((System.Drawing.Image)(resources.GetObject("itemLoggedUser.Image")));
            this.itemLoggedUser.Name = "itemLoggedUser";
            this.itemLoggedUser.Size = new System.Drawing.Size(129, 20);
            this.itemLoggedUser.Text = "User: Administrator";
            // 
            // itemCurrentDate
            // 
            this.itemCurrentDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.itemCurrentDate.Image = ((System.Drawing.Image)(resources.GetObject("itemCurrentDate.Image")));
            this.itemCurrentDate.Name = "itemCurrentDate";
            this.itemCurrentDate.Size = new System.Drawing.Size(115, 20);
            this.itemCurrentDate.Text = "Date: 01/01/2007";
            // 
            // TTLT5501_mnuMain
            // 
            this.TTLT5501_mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_mniSystemAdmin,
            this.TTLT5501_mniFilingManagement,
            this.TTLT5501_mniWindows,
            this.TTLT5501_mniHelp});
            this.TTLT5501_mnuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.TTLT5501_mnuMain.Location = new System.Drawing.Point(0, 0);
            this.TTLT5501_mnuMain.MdiWindowListItem = this.TTLT5501_mniWindows;
            this.TTLT5501_mnuMain.Name = "TTLT5501_mnuMain";
            this.TTLT5501_mnuMain.Size = new System.Drawing.Size(792, 24);
            this.TTLT5501_mnuMain.TabIndex = 27;
            this.TTLT5501_mnuMain.Text = "menuStrip1";
            // 
            // TTLT5501_mniSystemAdmin
            // 
            this.TTLT5501_mniSystemAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_mniConfiguaration,
            this.TTLT5501_mniUserManagement,
            this.TTLT5501_mniApplicationTemplate,
            this.TTLT5501_mniDocumentConfig,
            this.toolStripSeparator1,
            this.TTLT5501_mniDanhMucNoiDen,
            this.TTLT5501_mniDanhMucQuyenHan,
            this.TTLT5501_mniDanhMucChucVu,
            this.TTLT5501_mniSep01,
            this.TTLT5501_mniLogin,
            this.TTLT5501_mniSep02,
            this.TTLT5501_mniExit});
            this.TTLT5501_mniSystemAdmin.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniSystemAdmin.Image")));
            this.TTLT5501_mniSystemAdmin.Name = "TTLT5501_mniSystemAdmin";
            this.TTLT5501_mniSystemAdmin.Size = new System.Drawing.Size(129, 20);
            this.TTLT5501_mniSystemAdmin.Text = "&Quản trị hệ thống";
            // 
            // TTLT5501_mniConfiguaration
            // 
            this.TTLT5501_mniConfiguaration.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniConfiguaration.Image")));
            this.TTLT5501_mniConfiguaration.Name = "TTLT5501_mniConfiguaration";
            this.TTLT5501_mniConfiguaration.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniConfiguaration.Text = "&Tham số hệ thống";
            this.TTLT5501_mniConfiguaration.Click += new System.EventHandler(this.TTLT5501_mniConfiguaration_Click);
            // 
            // TTLT5501_mniUserManagement
            // 
            this.TTLT5501_mniUserManagement.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniUserManagement.Image")));
            this.TTLT5501_mniUserManagement.Name = "TTLT5501_mniUserManagement";
            this.TTLT5501_mniUserManagement.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniUserManagement.Text = "&Quản lý người dùng";
            this.TTLT5501_mniUserManagement.Click += new System.EventHandler(this.TTLT5501_mniUserManagement_Click);
            // 
            // TTLT5501_mniApplicationTemplate
            // 
            this.TTLT5501_mniApplicationTemplate.Name = "TTLT5501_mniApplicationTemplate";
            this.TTLT5501_mniApplicationTemplate.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniApplicationTemplate.Text = "&Bảng các từ viết tắt";
            this.TTLT5501_mniApplicationTemplate.Click += new System.EventHandler(this.TTLT5501_mniApplicationTemplate_Click);
            // 
            // TTLT5501_mniDocumentConfig
            // 
            this.TTLT5501_mniDocumentConfig.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniDocumentConfig.Image")));
            this.TTLT5501_mniDocumentConfig.Name = "TTLT5501_mniDocumentConfig";
            this.TTLT5501_mniDocumentConfig.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniDocumentConfig.Text = "Cấu hình chi tiết trình bày thể thức";
            this.TTLT5501_mniDocumentConfig.Click += new System.EventHandler(this.TTLT5501_mniDocumentConfig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(255, 6);
            // 
            // TTLT5501_mniDanhMucNoiDen
            // 
            this.TTLT5501_mniDanhMucNoiDen.Name = "TTLT5501_mniDanhMucNoiDen";
            this.TTLT5501_mniDanhMucNoiDen.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniDanhMucNoiDen.Text = "Danh mục nơi đến";
            this.TTLT5501_mniDanhMucNoiDen.Visible = false;
            this.TTLT5501_mniDanhMucNoiDen.Click += new System.EventHandler(this.TTLT5501_mniDanhMucNoiDen_Click);
            // 
            // TTLT5501_mniDanhMucQuyenHan
            // 
            this.TTLT5501_mniDanhMucQuyenHan.Name = "TTLT5501_mniDanhMucQuyenHan";
            this.TTLT5501_mniDanhMucQuyenHan.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniDanhMucQuyenHan.Text = "Danh mục quyền hạn";
            this.TTLT5501_mniDanhMucQuyenHan.Visible = false;
            this.TTLT5501_mniDanhMucQuyenHan.Click += new System.EventHandler(this.TTLT5501_mniDanhMucQuyenHan_Click);
            // 
            // TTLT5501_mniDanhMucChucVu
            // 
            this.TTLT5501_mniDanhMucChucVu.Name = "TTLT5501_mniDanhMucChucVu";
            this.TTLT5501_mniDanhMucChucVu.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniDanhMucChucVu.Text = "Danh mục chức vụ";
            this.TTLT5501_mniDanhMucChucVu.Visible = false;
            this.TTLT5501_mniDanhMucChucVu.Click += new System.EventHandler(this.TTLT5501_mniDanhMucChucVu_Click);
            // 
            // TTLT5501_mniSep01
            // 
            this.TTLT5501_mniSep01.Name = "TTLT5501_mniSep01";
            this.TTLT5501_mniSep01.Size = new System.Drawing.Size(255, 6);
            this.TTLT5501_mniSep01.Visible = false;
            // 
            // TTLT5501_mniLogin
            // 
            this.TTLT5501_mniLogin.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniLogin.Image")));
            this.TTLT5501_mniLogin.Name = "TTLT5501_mniLogin";
            this.TTLT5501_mniLogin.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniLogin.Text = "&Đăng nhập người dùng khác";
            this.TTLT5501_mniLogin.Click += new System.EventHandler(this.TTLT5501_mniLogin_Click);
            // 
            // TTLT5501_mniSep02
            // 
            this.TTLT5501_mniSep02.Name = "TTLT5501_mniSep02";
            this.TTLT5501_mniSep02.Size = new System.Drawing.Size(255, 6);
            // 
            // TTLT5501_mniExit
            // 
            this.TTLT5501_mniExit.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniExit.Image")));
            this.TTLT5501_mniExit.Name = "TTLT5501_mniExit";
            this.TTLT5501_mniExit.Size = new System.Drawing.Size(258, 22);
            this.TTLT5501_mniExit.Text = "&Thoát";
            this.TTLT5501_mniExit.Click += new System.EventHandler(this.TTLT5501_mniExit_Click);
            // 
            // TTLT5501_mniFilingManagement
            // 
            this.TTLT5501_mniFilingManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_mniApplicationsManagement,
            this.TTLT5501_mniBanSaoVanban});
            this.TTLT5501_mniFilingManagement.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniFilingManagement.Image")));
            this.TTLT5501_mniFilingManagement.Name = "TTLT5501_mniFilingManagement";
            this.TTLT5501_mniFilingManagement.Size = new System.Drawing.Size(133, 20);
            this.TTLT5501_mniFilingManagement.Text = "&Soạn thảo văn bản";
            // 
            // TTLT5501_mniApplicationsManagement
            // 
            this.TTLT5501_mniApplicationsManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_mni11,
            this.TTLT5501_mni11_1,
            this.TTLT5501_mni11_2,
            this.TTLT5501_mni12,
            this.TTLT5501_mni13,
            this.TTLT5501_mni131,
            this.TTLT5501_mni14,
            this.TTLT5501_mni15,
            this.TTLT5501_mni16,
            this.TTLT5501_mni17,
            this.TTLT5501_mni18,
            this.TTLT5501_mni19,
            this.TTLT5501_mni110,
            this.TTLT5501_mni111,
            this.TTLT5501_mni112,
            this.TTLT5501_mni113,
            this.TTLT5501_mni114,
            this.TTLT5501_mni115,
            this.TTLT5501_mni116,
            this.TTLT5501_mni117,
            this.TTLT5501_mni118,
            this.TTLT5501_mni119});
            this.TTLT5501_mniApplicationsManagement.Name = "TTLT5501_mniApplicationsManagement";
            this.TTLT5501_mniApplicationsManagement.Size = new System.Drawing.Size(180, 22);
            this.TTLT5501_mniApplicationsManagement.Text = "Văn bản hành chính";
            // 
            // TTLT5501_mni11
            // 
            this.TTLT5501_mni11.Name = "TTLT5501_mni11";
            this.TTLT5501_mni11.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni11.Tag = "1.1";
            this.TTLT5501_mni11.Text = "1.1 "+ "Nghị quyết (cá biệt)";
            this.TTLT5501_mni11.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni11_1
            // 
            this.TTLT5501_mni11_1.Name = "TTLT5501_mni11_1";
            this.TTLT5501_mni11_1.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni11_1.Tag = "1.1.1";
            this.TTLT5501_mni11_1.Text = "1.1.1 " + "Nghị quyết (cá biệt) của Thường trực HĐND ";
            this.TTLT5501_mni11_1.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni11_2
            // 
            this.TTLT5501_mni11_2.Name = "TTLT5501_mni11_2";
            this.TTLT5501_mni11_2.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni11_2.Tag = "1.1.2";
            this.TTLT5501_mni11_2.Text = "1.1.2 " + "Nghị quyết của Hội đồng quản trị ";
            this.TTLT5501_mni11_2.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni12
            // 
            this.TTLT5501_mni12.Name = "TTLT5501_mni12";
            this.TTLT5501_mni12.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni12.Tag = "1.2";
            this.TTLT5501_mni12.Text = "1.2 " + "Quyết định (cá biệt) (quy định trực tiếp) ";
            this.TTLT5501_mni12.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni13
            // 
            this.TTLT5501_mni13.Name = "TTLT5501_mni13";
            this.TTLT5501_mni13.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni13.Tag = "1.3";
            this.TTLT5501_mni13.Text = "1.3 " + "Quyết định (cá biệt) (quy định gián tiếp)";
            this.TTLT5501_mni13.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni131
            // 
            this.TTLT5501_mni131.Name = "TTLT5501_mni131";
            this.TTLT5501_mni131.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni131.Tag = "1.3.1";
            this.TTLT5501_mni131.Text = "     1.3.1 " + "Mẫu văn bản (ban hành kèm theo quyết định)";
            this.TTLT5501_mni131.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni14
            // 
            this.TTLT5501_mni14.Name = "TTLT5501_mni14";
            this.TTLT5501_mni14.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni14.Tag = "1.4";
            this.TTLT5501_mni14.Text = "1.4 " + "Văn bản có tên loại khác ";
            this.TTLT5501_mni14.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni15
            // 
            this.TTLT5501_mni15.Name = "TTLT5501_mni15";
            this.TTLT5501_mni15.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni15.Tag = "1.5";
            this.TTLT5501_mni15.Text = "1.5 " + "Công văn ";
            this.TTLT5501_mni15.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni16
            // 
            this.TTLT5501_mni16.Name = "TTLT5501_mni16";
            this.TTLT5501_mni16.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni16.Tag = "1.6";
            this.TTLT5501_mni16.Text = "1.6 " + "Quyết định (cá biệt) (quy định trực tiếp) của Thường trực HĐND ";
            this.TTLT5501_mni16.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni17
            // 
            this.TTLT5501_mni17.Name = "TTLT5501_mni17";
            this.TTLT5501_mni17.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni17.Tag = "1.7";
            this.TTLT5501_mni17.Text = "1.7 " + "Văn bản có tên loại của các Ban HĐND";
            this.TTLT5501_mni17.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni18
            // 
            this.TTLT5501_mni18.Name = "TTLT5501_mni18";
            this.TTLT5501_mni18.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni18.Tag = "1.8";
            this.TTLT5501_mni18.Text = "1.8 " + "Văn bản có tên loại của Đoàn Đại biểu Quốc hội ";
            this.TTLT5501_mni18.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni19
            // 
            this.TTLT5501_mni19.Name = "TTLT5501_mni19";
            this.TTLT5501_mni19.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni19.Tag = "1.9";
            this.TTLT5501_mni19.Text = "1.9 " + "Công điện";
            this.TTLT5501_mni19.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni110
            // 
            this.TTLT5501_mni110.Name = "TTLT5501_mni110";
            this.TTLT5501_mni110.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni110.Tag = "1.10";
            this.TTLT5501_mni110.Text = "1.10 " + "Giấy mời ";
            this.TTLT5501_mni110.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni111
            // 
            this.TTLT5501_mni111.Name = "TTLT5501_mni111";
            this.TTLT5501_mni111.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni111.Tag = "1.11";
            this.TTLT5501_mni111.Text = "1.11 " + "Giấy giới thiệu";
            this.TTLT5501_mni111.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni112
            // 
            this.TTLT5501_mni112.Name = "TTLT5501_mni112";
            this.TTLT5501_mni112.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni112.Tag = "1.12";
            this.TTLT5501_mni112.Text = "1.12 " + "Biên bản";
            this.TTLT5501_mni112.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni113
            // 
            this.TTLT5501_mni113.Name = "TTLT5501_mni113";
            this.TTLT5501_mni113.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni113.Tag = "1.13";
            this.TTLT5501_mni113.Text = "1.13 " + "Giấy biên nhận hồ sơ ";
            this.TTLT5501_mni113.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni114
            // 
            this.TTLT5501_mni114.Name = "TTLT5501_mni114";
            this.TTLT5501_mni114.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni114.Tag = "1.14";
            this.TTLT5501_mni114.Text = "1.14 " + "Giấy chứng nhận ";
            this.TTLT5501_mni114.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni115
            // 
            this.TTLT5501_mni115.Name = "TTLT5501_mni115";
            this.TTLT5501_mni115.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni115.Tag = "1.15";
            this.TTLT5501_mni115.Text = "1.15 " + "Giấy đi đường ";
            this.TTLT5501_mni115.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni116
            // 
            this.TTLT5501_mni116.Name = "TTLT5501_mni116";
            this.TTLT5501_mni116.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni116.Tag = "1.16";
            this.TTLT5501_mni116.Text = "1.16 " + "Giấy nghỉ phép ";
            this.TTLT5501_mni116.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni117
            // 
            this.TTLT5501_mni117.Name = "TTLT5501_mni117";
            this.TTLT5501_mni117.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni117.Tag = "1.17";
            this.TTLT5501_mni117.Text = "1.17 " + "Phiếu chuyển ";
            this.TTLT5501_mni117.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni118
            // 
            this.TTLT5501_mni118.Name = "TTLT5501_mni118";
            this.TTLT5501_mni118.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni118.Tag = "1.18";
            this.TTLT5501_mni118.Text = "1.18 " + "Phiếu gửi ";
            this.TTLT5501_mni118.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mni119
            // 
            this.TTLT5501_mni119.Name = "TTLT5501_mni119";
            this.TTLT5501_mni119.Size = new System.Drawing.Size(433, 22);
            this.TTLT5501_mni119.Tag = "1.19";
            this.TTLT5501_mni119.Text = "1.19 " + "Thư công ";
            this.TTLT5501_mni119.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mniBanSaoVanban
            // 
            this.TTLT5501_mniBanSaoVanban.Name = "TTLT5501_mniBanSaoVanban";
            this.TTLT5501_mniBanSaoVanban.Size = new System.Drawing.Size(180, 22);
            this.TTLT5501_mniBanSaoVanban.Tag = "3.1";
            this.TTLT5501_mniBanSaoVanban.Text = "Bản sao văn bản";
            this.TTLT5501_mniBanSaoVanban.Click += new System.EventHandler(this.TTLT5501_mniItem_Click);
            // 
            // TTLT5501_mniWindows
            // 
            this.TTLT5501_mniWindows.CheckOnClick = true;
            this.TTLT5501_mniWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_mniWindowCloseAll});
            this.TTLT5501_mniWindows.Name = "TTLT5501_mniWindows";
            this.TTLT5501_mniWindows.Size = new System.Drawing.Size(55, 20);
            this.TTLT5501_mniWindows.Text = "&Cửa sổ";
            // 
            // TTLT5501_mniWindowCloseAll
            // 
            this.TTLT5501_mniWindowCloseAll.Name = "TTLT5501_mniWindowCloseAll";
            this.TTLT5501_mniWindowCloseAll.Size = new System.Drawing.Size(172, 22);
            this.TTLT5501_mniWindowCloseAll.Text = "Đóng tất cả cửa sổ";
            this.TTLT5501_mniWindowCloseAll.Click += new System.EventHandler(this.TTLT5501_mniWindowCloseAll_Click);
            // 
            // TTLT5501_mniHelp
            // 
            this.TTLT5501_mniHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_mniAbout,
            this.TTLT5501_mniHelpOffline});
            this.TTLT5501_mniHelp.Name = "TTLT5501_mniHelp";
            this.TTLT5501_mniHelp.Size = new System.Drawing.Size(64, 20);
            this.TTLT5501_mniHelp.Text = "&Trợ giúp";
            // 
            // TTLT5501_mniAbout
            // 
            this.TTLT5501_mniAbout.Name = "TTLT5501_mniAbout";
            this.TTLT5501_mniAbout.Size = new System.Drawing.Size(159, 22);
            this.TTLT5501_mniAbout.Text = "&Về chương trình";
            this.TTLT5501_mniAbout.Click += new System.EventHandler(this.TTLT5501_mniAbout_Click);
            // 
            // TTLT5501_mniHelpOffline
            // 
            this.TTLT5501_mniHelpOffline.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_mniHelpOffline.Image")));
            this.TTLT5501_mniHelpOffline.Name = "TTLT5501_mniHelpOffline";
            this.TTLT5501_mniHelpOffline.Size = new System.Drawing.Size(159, 22);
            this.TTLT5501_mniHelpOffline.Text = "&Trợ giúp";
            this.TTLT5501_mniHelpOffline.Click += new System.EventHandler(this.TTLT5501_mniHelpOffline_Click);
            // 
            // TTLT5501_tbrMain
            // 
            this.TTLT5501_tbrMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TTLT5501_tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5501_cmdFilingManagement,
            this.TTLT5501_cmdStatistic,
            this.TTLT5501_cmdTool,
            this.TTLT5501_cmdHelp,
            this.TTLT5501_cmdExit});
            this.TTLT5501_tbrMain.Location = new System.Drawing.Point(0, 24);
            this.TTLT5501_tbrMain.Name = "TTLT5501_tbrMain";
            this.TTLT5501_tbrMain.Size = new System.Drawing.Size(792, 25);
            this.TTLT5501_tbrMain.Stretch = true;
            this.TTLT5501_tbrMain.TabIndex = 28;
            this.TTLT5501_tbrMain.Text = "tbrMain";
            this.TTLT5501_tbrMain.Visible = false;
            // 
            // TTLT5501_cmdFilingManagement
            // 
            this.TTLT5501_cmdFilingManagement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5501_cmdFilingManagement.Name = "TTLT5501_cmdFilingManagement";
            this.TTLT5501_cmdFilingManagement.Size = new System.Drawing.Size(156, 22);
            this.TTLT5501_cmdFilingManagement.Text = "Quản lý văn bàn và bản sao";
            this.TTLT5501_cmdFilingManagement.Click += new System.EventHandler(this.TTLT5501_cmdFilingManagement_Click);
            // 
            // TTLT5501_cmdStatistic
            // 
            this.TTLT5501_cmdStatistic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5501_cmdStatistic.Name = "TTLT5501_cmdStatistic";
            this.TTLT5501_cmdStatistic.Size = new System.Drawing.Size(122, 22);
            this.TTLT5501_cmdStatistic.Text = "Filing Statistic Report";
            this.TTLT5501_cmdStatistic.Visible = false;
            // 
            // TTLT5501_cmdTool
            // 
            this.TTLT5501_cmdTool.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_cmdTool.Image")));
            this.TTLT5501_cmdTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5501_cmdTool.Name = "TTLT5501_cmdTool";
            this.TTLT5501_cmdTool.Size = new System.Drawing.Size(107, 22);
            this.TTLT5501_cmdTool.Text = "View Functions";
            this.TTLT5501_cmdTool.ToolTipText = "View Functions";
            // 
            // TTLT5501_cmdHelp
            // 
            this.TTLT5501_cmdHelp.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_cmdHelp.Image")));
            this.TTLT5501_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5501_cmdHelp.Name = "TTLT5501_cmdHelp";
            this.TTLT5501_cmdHelp.Size = new System.Drawing.Size(72, 22);
            this.TTLT5501_cmdHelp.Text = "Trợ giúp";
            this.TTLT5501_cmdHelp.ToolTipText = "Help";
            this.TTLT5501_cmdHelp.Click += new System.EventHandler(this.TTLT5501_cmdHelp_Click);
            // 
            // TTLT5501_cmdExit
            // 
            this.TTLT5501_cmdExit.Image = ((System.Drawing.Image)(resources.GetObject("TTLT5501_cmdExit.Image")));
            this.TTLT5501_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5501_cmdExit.Name = "TTLT5501_cmdExit";
            this.TTLT5501_cmdExit.Size = new System.Drawing.Size(56, 22);
            this.TTLT5501_cmdExit.Text = "Đóng";
            this.TTLT5501_cmdExit.Click += new System.EventHandler(this.TTLT5501_cmdExit_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(792, 569);
            this.Controls.Add(this.TTLT5501_tbrMain);
            this.Controls.Add(this.TTLT5501_mnuMain);
            this.Controls.Add(this.TTLT5501_staMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.TTLT5501_mnuMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phần mềm chuẩn hóa thể thức và " +
                "kỹ thuật trình bày văn bản-bản sao";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.TTLT5501_staMain.ResumeLayout(false);
            this.TTLT5501_staMain.PerformLayout();
            this.TTLT5501_mnuMain.ResumeLayout(false);
            this.TTLT5501_mnuMain.PerformLayout();
            this.TTLT5501_tbrMain.ResumeLayout(false);
            this.TTLT5501_tbrMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
