using TTLT55;
namespace TTLT55
{
    partial class frmConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip TTLT5504_uicmdManToolBar;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdSave;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdHelp;
        private System.Windows.Forms.ToolStripButton TTLT5504_cmdExit;
        private System.Windows.Forms.TabControl TTLT5504_tbctrConfiguration;
        private System.Windows.Forms.TabPage TTLT5504_tbpConfig;
        private System.Windows.Forms.TabPage tbpDocumentPath;
        private System.Windows.Forms.Button TTLT5504_btnBrowser;
        private System.Windows.Forms.TextBox txtBrowserPath;
        private System.Windows.Forms.Label TTLT5504_lblPath;
        private System.Windows.Forms.RadioButton rbtnNgang;
        private System.Windows.Forms.RadioButton rbtnDung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkMirrorMargins;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAfterMarginRight;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAfterMarginLeft;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAfterMarginBottom;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAfterMarginTop;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox grpCanTrangSau;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMarginRight;
        private System.Windows.Forms.Label TTLT5504lblMarginRight;
        private System.Windows.Forms.TextBox txtMarginLeft;
        private System.Windows.Forms.Label TTLT5504lblMarginLeft;
        private System.Windows.Forms.TextBox txtMarginBottom;
        private System.Windows.Forms.Label TTLT5504lblMarginBottom;
        private System.Windows.Forms.TextBox txtMarginTop;
        private System.Windows.Forms.Label TTLT5504lblMarginTop;
        private System.Windows.Forms.TextBox txtTenCoquanCaptren;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboCurrentYear;
        private System.Windows.Forms.Label TTLT5504lblCurrentYear;
        private System.Windows.Forms.TextBox txtDiaDanh;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTenTatCQSoanThao;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTentatCQBanhanh;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTenCQbanhanh;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtWebsite;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label19;
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguration));
            this.TTLT5504_uicmdManToolBar = new System.Windows.Forms.ToolStrip();
            this.TTLT5504_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdHelp = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.TTLT5504_tbctrConfiguration = new System.Windows.Forms.TabControl();
            this.TTLT5504_tbpConfig = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAfterMarginRight = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAfterMarginLeft = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAfterMarginBottom = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAfterMarginTop = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpCanTrangSau = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkMirrorMargins = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMarginRight = new System.Windows.Forms.TextBox();
            this.TTLT5504lblMarginRight = new System.Windows.Forms.Label();
            this.txtMarginLeft = new System.Windows.Forms.TextBox();
            this.TTLT5504lblMarginLeft = new System.Windows.Forms.Label();
            this.txtMarginBottom = new System.Windows.Forms.TextBox();
            this.TTLT5504lblMarginBottom = new System.Windows.Forms.Label();
            this.txtMarginTop = new System.Windows.Forms.TextBox();
            this.TTLT5504lblMarginTop = new System.Windows.Forms.Label();
            this.rbtnNgang = new System.Windows.Forms.RadioButton();
            this.rbtnDung = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpDocumentPath = new System.Windows.Forms.TabPage();
            this.cboCurrentYear = new System.Windows.Forms.ComboBox();
            this.TTLT5504lblCurrentYear = new System.Windows.Forms.Label();
            this.txtWebsite = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDiaDanh = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTenTatCQSoanThao = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTentatCQBanhanh = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTenCQbanhanh = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTenCoquanCaptren = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TTLT5504_btnBrowser = new System.Windows.Forms.Button();
            this.txtBrowserPath = new System.Windows.Forms.TextBox();
            this.TTLT5504_lblPath = new System.Windows.Forms.Label();
            this.TTLT5504_uicmdManToolBar.SuspendLayout();
            this.TTLT5504_tbctrConfiguration.SuspendLayout();
            this.TTLT5504_tbpConfig.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpCanTrangSau.SuspendLayout();
            this.tbpDocumentPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // TTLT5504_uicmdManToolBar
            // 
            this.TTLT5504_uicmdManToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TTLT5504_cmdSave,
            this.TTLT5504_cmdHelp,
            this.TTLT5504_cmdExit});
            this.TTLT5504_uicmdManToolBar.Location = new System.Drawing.Point(0, 0);
            this.TTLT5504_uicmdManToolBar.Name = "TTLT5504_uicmdManToolBar";
            this.TTLT5504_uicmdManToolBar.Size = new System.Drawing.Size(469, 25);
            this.TTLT5504_uicmdManToolBar.TabIndex = 29;
            this.TTLT5504_uicmdManToolBar.Text = "toolStrip1";
            // 
            // TTLT5504_cmdSave
            // 
            this.TTLT5504_cmdSave.Image = global::TT01.Properties.Resources.Save;
            this.TTLT5504_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdSave.Name = "TTLT5504_cmdSave";
            this.TTLT5504_cmdSave.Size = new System.Drawing.Size(45, 22);
            this.TTLT5504_cmdSave.Text = "Ghi";
            this.TTLT5504_cmdSave.Click += new System.EventHandler(this.TTLT5504_cmdSave_Click);
            // 
            // TTLT5504_cmdHelp
            // 
            this.TTLT5504_cmdHelp.Image = global::TT01.Properties.Resources.Help;
            this.TTLT5504_cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdHelp.Name = "TTLT5504_cmdHelp";
            this.TTLT5504_cmdHelp.Size = new System.Drawing.Size(72, 22);
            this.TTLT5504_cmdHelp.Text = "Trợ giúp";
            this.TTLT5504_cmdHelp.Visible = false;
            this.TTLT5504_cmdHelp.Click += new System.EventHandler(this.TTLT5504_cmdHelp_Click);
            // 
            // TTLT5504_cmdExit
            // 
            this.TTLT5504_cmdExit.Image = global::TT01.Properties.Resources.Close;
            this.TTLT5504_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TTLT5504_cmdExit.Name = "TTLT5504_cmdExit";
            this.TTLT5504_cmdExit.Size = new System.Drawing.Size(58, 22);
            this.TTLT5504_cmdExit.Text = "Thoát";
            this.TTLT5504_cmdExit.Click += new System.EventHandler(this.TTLT5504_cmdExit_Click);
            // 
            // TTLT5504_tbctrConfiguration
            // 
            this.TTLT5504_tbctrConfiguration.Controls.Add(this.TTLT5504_tbpConfig);
            this.TTLT5504_tbctrConfiguration.Controls.Add(this.tbpDocumentPath);
            this.TTLT5504_tbctrConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TTLT5504_tbctrConfiguration.Location = new System.Drawing.Point(0, 25);
            this.TTLT5504_tbctrConfiguration.Name = "TTLT5504_tbctrConfiguration";
            this.TTLT5504_tbctrConfiguration.SelectedIndex = 0;
            this.TTLT5504_tbctrConfiguration.Size = new System.Drawing.Size(469, 323);
            this.TTLT5504_tbctrConfiguration.TabIndex = 30;
            // 
            // TTLT5504_tbpConfig
            // 
            this.TTLT5504_tbpConfig.Controls.Add(this.groupBox1);
            this.TTLT5504_tbpConfig.Controls.Add(this.grpCanTrangSau);
            this.TTLT5504_tbpConfig.Controls.Add(this.rbtnNgang);
            this.TTLT5504_tbpConfig.Controls.Add(this.rbtnDung);
            this.TTLT5504_tbpConfig.Controls.Add(this.label1);
            this.TTLT5504_tbpConfig.Location = new System.Drawing.Point(4, 22);
            this.TTLT5504_tbpConfig.Name = "TTLT5504_tbpConfig";
            this.TTLT5504_tbpConfig.Padding = new System.Windows.Forms.Padding(3);
            this.TTLT5504_tbpConfig.Size = new System.Drawing.Size(461, 297);
            this.TTLT5504_tbpConfig.TabIndex = 0;
            this.TTLT5504_tbpConfig.Text = "Thiết lập cấu hình";
            this.TTLT5504_tbpConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtAfterMarginRight);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtAfterMarginLeft);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtAfterMarginBottom);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtAfterMarginTop);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Location = new System.Drawing.Point(231, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 250);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Căn lề các mặt sau";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "(mm)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "(mm)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(155, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "(mm)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(155, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "(mm)";
            // 
            // txtAfterMarginRight
            // 
            this.txtAfterMarginRight.Location = new System.Drawing.Point(87, 95);
            this.txtAfterMarginRight.Name = "txtAfterMarginRight";
            this.txtAfterMarginRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAfterMarginRight.Size = new System.Drawing.Size(62, 20);
            this.txtAfterMarginRight.TabIndex = 21;
            this.txtAfterMarginRight.Text = "30";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 98);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Căn lề phải";
            // 
            // txtAfterMarginLeft
            // 
            this.txtAfterMarginLeft.Location = new System.Drawing.Point(87, 69);
            this.txtAfterMarginLeft.Name = "txtAfterMarginLeft";
            this.txtAfterMarginLeft.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAfterMarginLeft.Size = new System.Drawing.Size(62, 20);
            this.txtAfterMarginLeft.TabIndex = 19;
            this.txtAfterMarginLeft.Text = "15";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Căn lề trái";
            // 
            // txtAfterMarginBottom
            // 
            this.txtAfterMarginBottom.Location = new System.Drawing.Point(87, 43);
            this.txtAfterMarginBottom.Name = "txtAfterMarginBottom";
            this.txtAfterMarginBottom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAfterMarginBottom.Size = new System.Drawing.Size(62, 20);
            this.txtAfterMarginBottom.TabIndex = 17;
            this.txtAfterMarginBottom.Text = "20";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Căn lề dưới";
            // 
            // txtAfterMarginTop
            // 
            this.txtAfterMarginTop.Location = new System.Drawing.Point(87, 17);
            this.txtAfterMarginTop.Name = "txtAfterMarginTop";
            this.txtAfterMarginTop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAfterMarginTop.Size = new System.Drawing.Size(62, 20);
            this.txtAfterMarginTop.TabIndex = 15;
            this.txtAfterMarginTop.Text = "20";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Căn lề trên";
            // 
            // grpCanTrangSau
            // 
            this.grpCanTrangSau.Controls.Add(this.label8);
            this.grpCanTrangSau.Controls.Add(this.chkMirrorMargins);
            this.grpCanTrangSau.Controls.Add(this.label7);
            this.grpCanTrangSau.Controls.Add(this.label6);
            this.grpCanTrangSau.Controls.Add(this.label5);
            this.grpCanTrangSau.Controls.Add(this.txtMarginRight);
            this.grpCanTrangSau.Controls.Add(this.TTLT5504lblMarginRight);
            this.grpCanTrangSau.Controls.Add(this.txtMarginLeft);
            this.grpCanTrangSau.Controls.Add(this.TTLT5504lblMarginLeft);
            this.grpCanTrangSau.Controls.Add(this.txtMarginBottom);
            this.grpCanTrangSau.Controls.Add(this.TTLT5504lblMarginBottom);
            this.grpCanTrangSau.Controls.Add(this.txtMarginTop);
            this.grpCanTrangSau.Controls.Add(this.TTLT5504lblMarginTop);
            this.grpCanTrangSau.Location = new System.Drawing.Point(11, 39);
            this.grpCanTrangSau.Name = "grpCanTrangSau";
            this.grpCanTrangSau.Size = new System.Drawing.Size(214, 250);
            this.grpCanTrangSau.TabIndex = 19;
            this.grpCanTrangSau.TabStop = false;
            this.grpCanTrangSau.Text = "Căn lề các mặt trước";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(155, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "(mm)";
            // 
            // chkMirrorMargins
            // 
            this.chkMirrorMargins.AutoSize = true;
            this.chkMirrorMargins.Location = new System.Drawing.Point(19, 121);
            this.chkMirrorMargins.Name = "chkMirrorMargins";
            this.chkMirrorMargins.Size = new System.Drawing.Size(188, 17);
            this.chkMirrorMargins.TabIndex = 18;
            this.chkMirrorMargins.Text = "Áp dụng định lề cho cả 2 mặt giấy";
            this.chkMirrorMargins.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(155, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "(mm)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(155, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "(mm)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(155, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "(mm)";
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.Location = new System.Drawing.Point(87, 95);
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMarginRight.Size = new System.Drawing.Size(62, 20);
            this.txtMarginRight.TabIndex = 21;
            this.txtMarginRight.Text = "15";
            // 
            // TTLT5504lblMarginRight
            // 
            this.TTLT5504lblMarginRight.AutoSize = true;
            this.TTLT5504lblMarginRight.Location = new System.Drawing.Point(16, 98);
            this.TTLT5504lblMarginRight.Name = "TTLT5504lblMarginRight";
            this.TTLT5504lblMarginRight.Size = new System.Drawing.Size(60, 13);
            this.TTLT5504lblMarginRight.TabIndex = 20;
            this.TTLT5504lblMarginRight.Text = "Căn lề phải";
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.Location = new System.Drawing.Point(87, 69);
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMarginLeft.Size = new System.Drawing.Size(62, 20);
            this.txtMarginLeft.TabIndex = 19;
            this.txtMarginLeft.Text = "30";
            // 
            // TTLT5504lblMarginLeft
            // 
            this.TTLT5504lblMarginLeft.AutoSize = true;
            this.TTLT5504lblMarginLeft.Location = new System.Drawing.Point(16, 72);
            this.TTLT5504lblMarginLeft.Name = "TTLT5504lblMarginLeft";
            this.TTLT5504lblMarginLeft.Size = new System.Drawing.Size(54, 13);
            this.TTLT5504lblMarginLeft.TabIndex = 18;
            this.TTLT5504lblMarginLeft.Text = "Căn lề trái";
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.Location = new System.Drawing.Point(87, 43);
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMarginBottom.Size = new System.Drawing.Size(62, 20);
            this.txtMarginBottom.TabIndex = 17;
            this.txtMarginBottom.Text = "20";
            // 
            // TTLT5504lblMarginBottom
            // 
            this.TTLT5504lblMarginBottom.AutoSize = true;
            this.TTLT5504lblMarginBottom.Location = new System.Drawing.Point(16, 46);
            this.TTLT5504lblMarginBottom.Name = "TTLT5504lblMarginBottom";
            this.TTLT5504lblMarginBottom.Size = new System.Drawing.Size(60, 13);
            this.TTLT5504lblMarginBottom.TabIndex = 16;
            this.TTLT5504lblMarginBottom.Text = "Căn lề dưới";
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.Location = new System.Drawing.Point(87, 17);
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMarginTop.Size = new System.Drawing.Size(62, 20);
            this.txtMarginTop.TabIndex = 15;
            this.txtMarginTop.Text = "20";
            // 
            // TTLT5504lblMarginTop
            // 
            this.TTLT5504lblMarginTop.AutoSize = true;
            this.TTLT5504lblMarginTop.Location = new System.Drawing.Point(16, 20);
            this.TTLT5504lblMarginTop.Name = "TTLT5504lblMarginTop";
            this.TTLT5504lblMarginTop.Size = new System.Drawing.Size(58, 13);
            this.TTLT5504lblMarginTop.TabIndex = 14;
            this.TTLT5504lblMarginTop.Text = "Căn lề trên";
            // 
            // rbtnNgang
            // 
            this.rbtnNgang.AutoSize = true;
            this.rbtnNgang.Checked = true;
            this.rbtnNgang.Location = new System.Drawing.Point(150, 16);
            this.rbtnNgang.Name = "rbtnNgang";
            this.rbtnNgang.Size = new System.Drawing.Size(57, 17);
            this.rbtnNgang.TabIndex = 16;
            this.rbtnNgang.TabStop = true;
            this.rbtnNgang.Text = "Ngang";
            this.rbtnNgang.UseVisualStyleBackColor = true;
            // 
            // rbtnDung
            // 
            this.rbtnDung.AutoSize = true;
            this.rbtnDung.Location = new System.Drawing.Point(80, 16);
            this.rbtnDung.Name = "rbtnDung";
            this.rbtnDung.Size = new System.Drawing.Size(51, 17);
            this.rbtnDung.TabIndex = 15;
            this.rbtnDung.Text = "Đứng";
            this.rbtnDung.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Khổ giấy A4";
            // 
            // tbpDocumentPath
            // 
            this.tbpDocumentPath.Controls.Add(this.cboCurrentYear);
            this.tbpDocumentPath.Controls.Add(this.TTLT5504lblCurrentYear);
            this.tbpDocumentPath.Controls.Add(this.txtWebsite);
            this.tbpDocumentPath.Controls.Add(this.label23);
            this.tbpDocumentPath.Controls.Add(this.txtEmail);
            this.tbpDocumentPath.Controls.Add(this.label22);
            this.tbpDocumentPath.Controls.Add(this.txtFax);
            this.tbpDocumentPath.Controls.Add(this.label21);
            this.tbpDocumentPath.Controls.Add(this.txtPhone);
            this.tbpDocumentPath.Controls.Add(this.label20);
            this.tbpDocumentPath.Controls.Add(this.txtAddress);
            this.tbpDocumentPath.Controls.Add(this.label19);
            this.tbpDocumentPath.Controls.Add(this.txtDiaDanh);
            this.tbpDocumentPath.Controls.Add(this.label18);
            this.tbpDocumentPath.Controls.Add(this.txtTenTatCQSoanThao);
            this.tbpDocumentPath.Controls.Add(this.label17);
            this.tbpDocumentPath.Controls.Add(this.txtTentatCQBanhanh);
            this.tbpDocumentPath.Controls.Add(this.label16);
            this.tbpDocumentPath.Controls.Add(this.txtTenCQbanhanh);
            this.tbpDocumentPath.Controls.Add(this.label15);
            this.tbpDocumentPath.Controls.Add(this.txtTenCoquanCaptren);
            this.tbpDocumentPath.Controls.Add(this.label14);
            this.tbpDocumentPath.Controls.Add(this.TTLT5504_btnBrowser);
            this.tbpDocumentPath.Controls.Add(this.txtBrowserPath);
            this.tbpDocumentPath.Controls.Add(this.TTLT5504_lblPath);
            this.tbpDocumentPath.Location = new System.Drawing.Point(4, 22);
            this.tbpDocumentPath.Name = "tbpDocumentPath";
            this.tbpDocumentPath.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDocumentPath.Size = new System.Drawing.Size(461, 297);
            this.tbpDocumentPath.TabIndex = 1;
            this.tbpDocumentPath.Text = "Đường dẫn chứa tài liệu";
            this.tbpDocumentPath.UseVisualStyleBackColor = true;
            // 
            // cboCurrentYear
            // 
            this.cboCurrentYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrentYear.FormattingEnabled = true;
            this.cboCurrentYear.Location = new System.Drawing.Point(140, 269);
            this.cboCurrentYear.Name = "cboCurrentYear";
            this.cboCurrentYear.Size = new System.Drawing.Size(121, 21);
            this.cboCurrentYear.TabIndex = 16;
            // 
            // TTLT5504lblCurrentYear
            // 
            this.TTLT5504lblCurrentYear.AutoSize = true;
            this.TTLT5504lblCurrentYear.Location = new System.Drawing.Point(6, 277);
            this.TTLT5504lblCurrentYear.Name = "TTLT5504lblCurrentYear";
            this.TTLT5504lblCurrentYear.Size = new System.Drawing.Size(66, 13);
            this.TTLT5504lblCurrentYear.TabIndex = 15;
            this.TTLT5504lblCurrentYear.Text = "Năm hiện tại";
            // 
            // txtWebsite
            // 
            this.txtWebsite.Location = new System.Drawing.Point(140, 243);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(306, 20);
            this.txtWebsite.TabIndex = 14;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 246);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "Website";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(140, 217);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(306, 20);
            this.txtEmail.TabIndex = 14;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 220);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "Email";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(299, 191);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(147, 20);
            this.txtFax.TabIndex = 14;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(267, 194);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 13);
            this.label21.TabIndex = 13;
            this.label21.Text = "Fax";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(140, 191);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(121, 20);
            this.txtPhone.TabIndex = 14;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 194);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 13);
            this.label20.TabIndex = 13;
            this.label20.Text = "Điện thoại";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(140, 165);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(306, 20);
            this.txtAddress.TabIndex = 14;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 168);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 13);
            this.label19.TabIndex = 13;
            this.label19.Text = "Địa chỉ";
            // 
            // txtDiaDanh
            // 
            this.txtDiaDanh.Location = new System.Drawing.Point(140, 139);
            this.txtDiaDanh.Name = "txtDiaDanh";
            this.txtDiaDanh.Size = new System.Drawing.Size(306, 20);
            this.txtDiaDanh.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 142);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Địa danh";
            // 
            // txtTenTatCQSoanThao
            // 
            this.txtTenTatCQSoanThao.Location = new System.Drawing.Point(140, 113);
            this.txtTenTatCQSoanThao.Name = "txtTenTatCQSoanThao";
            this.txtTenTatCQSoanThao.Size = new System.Drawing.Size(306, 20);
            this.txtTenTatCQSoanThao.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 116);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(133, 13);
            this.label17.TabIndex = 11;
            this.label17.Text = "Tên tắt cơ quan soạn thảo";
            // 
            // txtTentatCQBanhanh
            // 
            this.txtTentatCQBanhanh.Location = new System.Drawing.Point(140, 87);
            this.txtTentatCQBanhanh.Name = "txtTentatCQBanhanh";
            this.txtTentatCQBanhanh.Size = new System.Drawing.Size(306, 20);
            this.txtTentatCQBanhanh.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 90);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(131, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "Tên tắt cơ quan ban hành";
            // 
            // txtTenCQbanhanh
            // 
            this.txtTenCQbanhanh.Location = new System.Drawing.Point(140, 60);
            this.txtTenCQbanhanh.Name = "txtTenCQbanhanh";
            this.txtTenCQbanhanh.Size = new System.Drawing.Size(306, 20);
            this.txtTenCQbanhanh.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 61);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "Tên cơ quan ban hành";
            // 
            // txtTenCoquanCaptren
            // 
            this.txtTenCoquanCaptren.Location = new System.Drawing.Point(140, 33);
            this.txtTenCoquanCaptren.Name = "txtTenCoquanCaptren";
            this.txtTenCoquanCaptren.Size = new System.Drawing.Size(306, 20);
            this.txtTenCoquanCaptren.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Tên cơ quan cấp trên";
            // 
            // TTLT5504_btnBrowser
            // 
            this.TTLT5504_btnBrowser.Location = new System.Drawing.Point(418, 6);
            this.TTLT5504_btnBrowser.Name = "TTLT5504_btnBrowser";
            this.TTLT5504_btnBrowser.Size = new System.Drawing.Size(28, 20);
            this.TTLT5504_btnBrowser.TabIndex = 4;
            this.TTLT5504_btnBrowser.Text = "...";
            this.TTLT5504_btnBrowser.UseVisualStyleBackColor = true;
            this.TTLT5504_btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
            // 
            // txtBrowserPath
            // 
            this.txtBrowserPath.Location = new System.Drawing.Point(140, 6);
            this.txtBrowserPath.Name = "txtBrowserPath";
            this.txtBrowserPath.Size = new System.Drawing.Size(272, 20);
            this.txtBrowserPath.TabIndex = 3;
            // 
            // TTLT5504_lblPath
            // 
            this.TTLT5504_lblPath.AutoSize = true;
            this.TTLT5504_lblPath.Location = new System.Drawing.Point(5, 9);
            this.TTLT5504_lblPath.Name = "TTLT5504_lblPath";
            this.TTLT5504_lblPath.Size = new System.Drawing.Size(110, 13);
            this.TTLT5504_lblPath.TabIndex = 2;
            this.TTLT5504_lblPath.Text = "Đường dẫn lưu tài liệu";
            // 
            // frmConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 348);
            this.Controls.Add(this.TTLT5504_tbctrConfiguration);
            this.Controls.Add(this.TTLT5504_uicmdManToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tham số hệ thống";
            this.Load += new System.EventHandler(this.frmConfiguration_Load);
            this.TTLT5504_uicmdManToolBar.ResumeLayout(false);
            this.TTLT5504_uicmdManToolBar.PerformLayout();
            this.TTLT5504_tbctrConfiguration.ResumeLayout(false);
            this.TTLT5504_tbpConfig.ResumeLayout(false);
            this.TTLT5504_tbpConfig.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpCanTrangSau.ResumeLayout(false);
            this.grpCanTrangSau.PerformLayout();
            this.tbpDocumentPath.ResumeLayout(false);
            this.tbpDocumentPath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
