namespace SelroLor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cb_lang = new System.Windows.Forms.ComboBox();
            this.lbl_help = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.diagnoseControl1 = new SelroLor.DiagnoseControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_service = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_setvendorprinsag = new System.Windows.Forms.Button();
            this.button_setvendorgeneric = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_service_installdate = new System.Windows.Forms.TextBox();
            this.button_clrinstalldate = new System.Windows.Forms.Button();
            this.tabPage_noconn = new System.Windows.Forms.TabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lbl_waitingforconnection = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPage_installation = new System.Windows.Forms.TabPage();
            this.tb_addlevel = new SelroLor.TNumEditBox();
            this.tb_km = new SelroLor.TNumEditBox();
            this.tb_date = new System.Windows.Forms.TextBox();
            this.lbl_date = new System.Windows.Forms.Label();
            this.lbl_addlevel = new System.Windows.Forms.Label();
            this.lbl_km = new System.Windows.Forms.Label();
            this.tb_cc = new SelroLor.TNumEditBox();
            this.button_program_config = new System.Windows.Forms.Button();
            this.tb_x = new System.Windows.Forms.TextBox();
            this.lbl_equal = new System.Windows.Forms.Label();
            this.lbl_airbleed_status = new System.Windows.Forms.Label();
            this.lbl_xconfig = new System.Windows.Forms.Label();
            this.button_airbleed = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_cc = new System.Windows.Forms.Label();
            this.lbl_cylindercontents = new System.Windows.Forms.Label();
            this.tabPage_calibration = new System.Windows.Forms.TabPage();
            this.lbl_cal_equal = new System.Windows.Forms.Label();
            this.tb_cal_add2 = new SelroLor.TNumEditBox();
            this.tb_cal_avglpg = new SelroLor.TNumEditBox();
            this.tb_cal_km2 = new SelroLor.TNumEditBox();
            this.tb_cal_add1 = new SelroLor.TNumEditBox();
            this.tb_cal_km1 = new SelroLor.TNumEditBox();
            this.tb_cal_date2 = new System.Windows.Forms.TextBox();
            this.tb_cal_date1 = new System.Windows.Forms.TextBox();
            this.tb_cal_currentx = new System.Windows.Forms.TextBox();
            this.lbl_cal_date = new System.Windows.Forms.Label();
            this.lbl_cal_add = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_cal_avgconsumption = new System.Windows.Forms.Label();
            this.lbl_cal_km = new System.Windows.Forms.Label();
            this.lbl_cal_now = new System.Windows.Forms.Label();
            this.lbl_cal_installation = new System.Windows.Forms.Label();
            this.lbl_cal_currentcfg = new System.Windows.Forms.Label();
            this.button_program_cal = new System.Windows.Forms.Button();
            this.tb_cal_newx = new System.Windows.Forms.TextBox();
            this.lbl_cal_newcfg = new System.Windows.Forms.Label();
            this.tabPage_calsafen = new System.Windows.Forms.TabPage();
            this.lbl_calsafen_airbleed_status = new System.Windows.Forms.Label();
            this.button_calsafen_airbleed = new System.Windows.Forms.Button();
            this.button_program_calsafen = new System.Windows.Forms.Button();
            this.tb_calsafen_newx = new System.Windows.Forms.TextBox();
            this.lbl_calsafen_equal = new System.Windows.Forms.Label();
            this.lbl_calsafen_xconfig = new System.Windows.Forms.Label();
            this.cb_calsafen_gasyield = new System.Windows.Forms.ComboBox();
            this.tb_calsafen_numcil = new SelroLor.TNumEditBox();
            this.lbl_calsafen_gasyield = new System.Windows.Forms.Label();
            this.lbl_calsafen_numcil = new System.Windows.Forms.Label();
            this.tb_calsafen_rc = new SelroLor.TNumEditBox();
            this.lbl_calsafen_rc = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxVendor = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_calsafen_platform = new System.Windows.Forms.Label();
            this.cb_calsafen_platform = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_service.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_noconn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage_installation.SuspendLayout();
            this.tabPage_calibration.SuspendLayout();
            this.tabPage_calsafen.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_lang
            // 
            this.cb_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_lang.FormattingEnabled = true;
            this.cb_lang.Location = new System.Drawing.Point(679, 118);
            this.cb_lang.Name = "cb_lang";
            this.cb_lang.Size = new System.Drawing.Size(92, 21);
            this.cb_lang.TabIndex = 1;
            this.cb_lang.SelectedIndexChanged += new System.EventHandler(this.cb_lang_SelectedIndexChanged);
            // 
            // lbl_help
            // 
            this.lbl_help.AutoSize = true;
            this.lbl_help.Location = new System.Drawing.Point(163, 3);
            this.lbl_help.Name = "lbl_help";
            this.lbl_help.Size = new System.Drawing.Size(29, 13);
            this.lbl_help.TabIndex = 2;
            this.lbl_help.TabStop = true;
            this.lbl_help.Text = "Help";
            this.lbl_help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_help_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.diagnoseControl1);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Location = new System.Drawing.Point(-1, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(789, 402);
            this.panel1.TabIndex = 3;
            // 
            // diagnoseControl1
            // 
            this.diagnoseControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("diagnoseControl1.BackgroundImage")));
            this.diagnoseControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.diagnoseControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diagnoseControl1.Location = new System.Drawing.Point(-1, 0);
            this.diagnoseControl1.Name = "diagnoseControl1";
            this.diagnoseControl1.Size = new System.Drawing.Size(342, 397);
            this.diagnoseControl1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_service);
            this.tabControl1.Controls.Add(this.tabPage_noconn);
            this.tabControl1.Controls.Add(this.tabPage_installation);
            this.tabControl1.Controls.Add(this.tabPage_calibration);
            this.tabControl1.Controls.Add(this.tabPage_calsafen);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(347, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(425, 380);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage_service
            // 
            this.tabPage_service.Controls.Add(this.groupBox2);
            this.tabPage_service.Controls.Add(this.groupBox1);
            this.tabPage_service.Location = new System.Drawing.Point(4, 25);
            this.tabPage_service.Name = "tabPage_service";
            this.tabPage_service.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_service.Size = new System.Drawing.Size(417, 351);
            this.tabPage_service.TabIndex = 4;
            this.tabPage_service.Text = "Service";
            this.tabPage_service.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_setvendorprinsag);
            this.groupBox2.Controls.Add(this.button_setvendorgeneric);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(6, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(405, 53);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Set Vendor";
            // 
            // button_setvendorprinsag
            // 
            this.button_setvendorprinsag.Location = new System.Drawing.Point(87, 19);
            this.button_setvendorprinsag.Name = "button_setvendorprinsag";
            this.button_setvendorprinsag.Size = new System.Drawing.Size(75, 23);
            this.button_setvendorprinsag.TabIndex = 0;
            this.button_setvendorprinsag.Text = "Calsafen AG";
            this.button_setvendorprinsag.UseVisualStyleBackColor = true;
            this.button_setvendorprinsag.Click += new System.EventHandler(this.button_setvendorprinsag_Click);
            // 
            // button_setvendorgeneric
            // 
            this.button_setvendorgeneric.Location = new System.Drawing.Point(6, 19);
            this.button_setvendorgeneric.Name = "button_setvendorgeneric";
            this.button_setvendorgeneric.Size = new System.Drawing.Size(75, 23);
            this.button_setvendorgeneric.TabIndex = 0;
            this.button_setvendorgeneric.Text = "Generic";
            this.button_setvendorgeneric.UseVisualStyleBackColor = true;
            this.button_setvendorgeneric.Click += new System.EventHandler(this.button_setvendorgeneric_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_service_installdate);
            this.groupBox1.Controls.Add(this.button_clrinstalldate);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 53);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Installation Date";
            // 
            // tb_service_installdate
            // 
            this.tb_service_installdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_service_installdate.Location = new System.Drawing.Point(6, 21);
            this.tb_service_installdate.Name = "tb_service_installdate";
            this.tb_service_installdate.ReadOnly = true;
            this.tb_service_installdate.Size = new System.Drawing.Size(75, 20);
            this.tb_service_installdate.TabIndex = 11;
            this.tb_service_installdate.TabStop = false;
            this.tb_service_installdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_clrinstalldate
            // 
            this.button_clrinstalldate.Location = new System.Drawing.Point(87, 19);
            this.button_clrinstalldate.Name = "button_clrinstalldate";
            this.button_clrinstalldate.Size = new System.Drawing.Size(75, 23);
            this.button_clrinstalldate.TabIndex = 10;
            this.button_clrinstalldate.Text = "Clear";
            this.button_clrinstalldate.UseVisualStyleBackColor = true;
            this.button_clrinstalldate.Click += new System.EventHandler(this.button_clrinstalldate_Click);
            // 
            // tabPage_noconn
            // 
            this.tabPage_noconn.Controls.Add(this.pictureBox3);
            this.tabPage_noconn.Controls.Add(this.lbl_waitingforconnection);
            this.tabPage_noconn.Controls.Add(this.pictureBox2);
            this.tabPage_noconn.Location = new System.Drawing.Point(4, 25);
            this.tabPage_noconn.Name = "tabPage_noconn";
            this.tabPage_noconn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_noconn.Size = new System.Drawing.Size(417, 351);
            this.tabPage_noconn.TabIndex = 3;
            this.tabPage_noconn.Text = "Connect";
            this.tabPage_noconn.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::SelroLor.Properties.Resources.loader;
            this.pictureBox3.Location = new System.Drawing.Point(0, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(417, 55);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // lbl_waitingforconnection
            // 
            this.lbl_waitingforconnection.Location = new System.Drawing.Point(3, 61);
            this.lbl_waitingforconnection.Name = "lbl_waitingforconnection";
            this.lbl_waitingforconnection.Size = new System.Drawing.Size(411, 20);
            this.lbl_waitingforconnection.TabIndex = 1;
            this.lbl_waitingforconnection.Text = "Waiting for connection ...";
            this.lbl_waitingforconnection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::SelroLor.Properties.Resources.usbcable;
            this.pictureBox2.Location = new System.Drawing.Point(0, 139);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(417, 112);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // tabPage_installation
            // 
            this.tabPage_installation.BackColor = System.Drawing.Color.White;
            this.tabPage_installation.Controls.Add(this.tb_addlevel);
            this.tabPage_installation.Controls.Add(this.tb_km);
            this.tabPage_installation.Controls.Add(this.tb_date);
            this.tabPage_installation.Controls.Add(this.lbl_date);
            this.tabPage_installation.Controls.Add(this.lbl_addlevel);
            this.tabPage_installation.Controls.Add(this.lbl_km);
            this.tabPage_installation.Controls.Add(this.tb_cc);
            this.tabPage_installation.Controls.Add(this.button_program_config);
            this.tabPage_installation.Controls.Add(this.tb_x);
            this.tabPage_installation.Controls.Add(this.lbl_equal);
            this.tabPage_installation.Controls.Add(this.lbl_airbleed_status);
            this.tabPage_installation.Controls.Add(this.lbl_xconfig);
            this.tabPage_installation.Controls.Add(this.button_airbleed);
            this.tabPage_installation.Controls.Add(this.label13);
            this.tabPage_installation.Controls.Add(this.label12);
            this.tabPage_installation.Controls.Add(this.label_cc);
            this.tabPage_installation.Controls.Add(this.lbl_cylindercontents);
            this.tabPage_installation.Location = new System.Drawing.Point(4, 25);
            this.tabPage_installation.Name = "tabPage_installation";
            this.tabPage_installation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_installation.Size = new System.Drawing.Size(417, 351);
            this.tabPage_installation.TabIndex = 0;
            this.tabPage_installation.Text = "Installation";
            // 
            // tb_addlevel
            // 
            this.tb_addlevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_addlevel.Location = new System.Drawing.Point(138, 77);
            this.tb_addlevel.Name = "tb_addlevel";
            this.tb_addlevel.Size = new System.Drawing.Size(67, 20);
            this.tb_addlevel.TabIndex = 2;
            this.tb_addlevel.TextChanged += new System.EventHandler(this.tb_addlevel_TextChanged);
            // 
            // tb_km
            // 
            this.tb_km.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_km.Location = new System.Drawing.Point(138, 51);
            this.tb_km.Name = "tb_km";
            this.tb_km.Size = new System.Drawing.Size(67, 20);
            this.tb_km.TabIndex = 1;
            this.tb_km.TextChanged += new System.EventHandler(this.tb_km_TextChanged);
            // 
            // tb_date
            // 
            this.tb_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_date.Location = new System.Drawing.Point(138, 103);
            this.tb_date.Name = "tb_date";
            this.tb_date.ReadOnly = true;
            this.tb_date.Size = new System.Drawing.Size(67, 20);
            this.tb_date.TabIndex = 3;
            this.tb_date.TabStop = false;
            this.tb_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_date.Location = new System.Drawing.Point(6, 106);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(93, 13);
            this.lbl_date.TabIndex = 8;
            this.lbl_date.Text = "Date (yyyymmdd) :";
            // 
            // lbl_addlevel
            // 
            this.lbl_addlevel.AutoSize = true;
            this.lbl_addlevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_addlevel.Location = new System.Drawing.Point(6, 80);
            this.lbl_addlevel.Name = "lbl_addlevel";
            this.lbl_addlevel.Size = new System.Drawing.Size(80, 13);
            this.lbl_addlevel.TabIndex = 7;
            this.lbl_addlevel.Text = "Additive Level :";
            // 
            // lbl_km
            // 
            this.lbl_km.AutoSize = true;
            this.lbl_km.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_km.Location = new System.Drawing.Point(6, 54);
            this.lbl_km.Name = "lbl_km";
            this.lbl_km.Size = new System.Drawing.Size(59, 13);
            this.lbl_km.TabIndex = 6;
            this.lbl_km.Text = "Odometer :";
            // 
            // tb_cc
            // 
            this.tb_cc.AllowNegative = false;
            this.tb_cc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cc.Location = new System.Drawing.Point(138, 17);
            this.tb_cc.Name = "tb_cc";
            this.tb_cc.Size = new System.Drawing.Size(67, 20);
            this.tb_cc.TabIndex = 0;
            this.tb_cc.TextChanged += new System.EventHandler(this.tb_cc_TextChanged);
            // 
            // button_program_config
            // 
            this.button_program_config.Enabled = false;
            this.button_program_config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_program_config.Location = new System.Drawing.Point(311, 140);
            this.button_program_config.Name = "button_program_config";
            this.button_program_config.Size = new System.Drawing.Size(92, 23);
            this.button_program_config.TabIndex = 5;
            this.button_program_config.Text = "Program";
            this.button_program_config.UseVisualStyleBackColor = true;
            this.button_program_config.Click += new System.EventHandler(this.button_program_config_Click);
            // 
            // tb_x
            // 
            this.tb_x.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_x.Location = new System.Drawing.Point(140, 142);
            this.tb_x.Name = "tb_x";
            this.tb_x.ReadOnly = true;
            this.tb_x.Size = new System.Drawing.Size(65, 20);
            this.tb_x.TabIndex = 4;
            this.tb_x.TabStop = false;
            this.tb_x.Text = "0";
            this.tb_x.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_equal
            // 
            this.lbl_equal.AutoSize = true;
            this.lbl_equal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_equal.Location = new System.Drawing.Point(211, 143);
            this.lbl_equal.Name = "lbl_equal";
            this.lbl_equal.Size = new System.Drawing.Size(23, 16);
            this.lbl_equal.TabIndex = 5;
            this.lbl_equal.Text = "     ";
            // 
            // lbl_airbleed_status
            // 
            this.lbl_airbleed_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_airbleed_status.Location = new System.Drawing.Point(9, 316);
            this.lbl_airbleed_status.Name = "lbl_airbleed_status";
            this.lbl_airbleed_status.Size = new System.Drawing.Size(297, 32);
            this.lbl_airbleed_status.TabIndex = 1;
            this.lbl_airbleed_status.Tag = "";
            this.lbl_airbleed_status.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_xconfig
            // 
            this.lbl_xconfig.AutoSize = true;
            this.lbl_xconfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_xconfig.Location = new System.Drawing.Point(6, 145);
            this.lbl_xconfig.Name = "lbl_xconfig";
            this.lbl_xconfig.Size = new System.Drawing.Size(54, 13);
            this.lbl_xconfig.TabIndex = 1;
            this.lbl_xconfig.Text = "Instelling :";
            // 
            // button_airbleed
            // 
            this.button_airbleed.Enabled = false;
            this.button_airbleed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_airbleed.Location = new System.Drawing.Point(312, 311);
            this.button_airbleed.Name = "button_airbleed";
            this.button_airbleed.Size = new System.Drawing.Size(92, 23);
            this.button_airbleed.TabIndex = 6;
            this.button_airbleed.Text = "Max Debiet";
            this.button_airbleed.UseVisualStyleBackColor = true;
            this.button_airbleed.Click += new System.EventHandler(this.button_airbleed_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(211, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "ml";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(211, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "km";
            // 
            // label_cc
            // 
            this.label_cc.AutoSize = true;
            this.label_cc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_cc.Location = new System.Drawing.Point(211, 20);
            this.label_cc.Name = "label_cc";
            this.label_cc.Size = new System.Drawing.Size(19, 13);
            this.label_cc.TabIndex = 4;
            this.label_cc.Text = "cc";
            // 
            // lbl_cylindercontents
            // 
            this.lbl_cylindercontents.AutoSize = true;
            this.lbl_cylindercontents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cylindercontents.Location = new System.Drawing.Point(6, 20);
            this.lbl_cylindercontents.Name = "lbl_cylindercontents";
            this.lbl_cylindercontents.Size = new System.Drawing.Size(83, 13);
            this.lbl_cylindercontents.TabIndex = 1;
            this.lbl_cylindercontents.Text = "Cilinder Inhoud :";
            // 
            // tabPage_calibration
            // 
            this.tabPage_calibration.BackColor = System.Drawing.Color.White;
            this.tabPage_calibration.Controls.Add(this.lbl_cal_equal);
            this.tabPage_calibration.Controls.Add(this.tb_cal_add2);
            this.tabPage_calibration.Controls.Add(this.tb_cal_avglpg);
            this.tabPage_calibration.Controls.Add(this.tb_cal_km2);
            this.tabPage_calibration.Controls.Add(this.tb_cal_add1);
            this.tabPage_calibration.Controls.Add(this.tb_cal_km1);
            this.tabPage_calibration.Controls.Add(this.tb_cal_date2);
            this.tabPage_calibration.Controls.Add(this.tb_cal_date1);
            this.tabPage_calibration.Controls.Add(this.tb_cal_currentx);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_date);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_add);
            this.tabPage_calibration.Controls.Add(this.label4);
            this.tabPage_calibration.Controls.Add(this.label3);
            this.tabPage_calibration.Controls.Add(this.label2);
            this.tabPage_calibration.Controls.Add(this.label1);
            this.tabPage_calibration.Controls.Add(this.label8);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_avgconsumption);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_km);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_now);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_installation);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_currentcfg);
            this.tabPage_calibration.Controls.Add(this.button_program_cal);
            this.tabPage_calibration.Controls.Add(this.tb_cal_newx);
            this.tabPage_calibration.Controls.Add(this.lbl_cal_newcfg);
            this.tabPage_calibration.Location = new System.Drawing.Point(4, 25);
            this.tabPage_calibration.Name = "tabPage_calibration";
            this.tabPage_calibration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_calibration.Size = new System.Drawing.Size(417, 351);
            this.tabPage_calibration.TabIndex = 1;
            this.tabPage_calibration.Text = "Calibration";
            // 
            // lbl_cal_equal
            // 
            this.lbl_cal_equal.AutoSize = true;
            this.lbl_cal_equal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_equal.Location = new System.Drawing.Point(211, 312);
            this.lbl_cal_equal.Name = "lbl_cal_equal";
            this.lbl_cal_equal.Size = new System.Drawing.Size(23, 16);
            this.lbl_cal_equal.TabIndex = 15;
            this.lbl_cal_equal.Text = "     ";
            // 
            // tb_cal_add2
            // 
            this.tb_cal_add2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_add2.Location = new System.Drawing.Point(237, 104);
            this.tb_cal_add2.Name = "tb_cal_add2";
            this.tb_cal_add2.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_add2.TabIndex = 12;
            this.tb_cal_add2.TextChanged += new System.EventHandler(this.tb_cal_add2_TextChanged);
            // 
            // tb_cal_avglpg
            // 
            this.tb_cal_avglpg.DecimalLength = 2;
            this.tb_cal_avglpg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_avglpg.Location = new System.Drawing.Point(138, 164);
            this.tb_cal_avglpg.Name = "tb_cal_avglpg";
            this.tb_cal_avglpg.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_avglpg.TabIndex = 14;
            this.tb_cal_avglpg.Text = "0,00";
            this.tb_cal_avglpg.TextChanged += new System.EventHandler(this.tb_cal_avglpg_TextChanged);
            // 
            // tb_cal_km2
            // 
            this.tb_cal_km2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_km2.Location = new System.Drawing.Point(138, 104);
            this.tb_cal_km2.Name = "tb_cal_km2";
            this.tb_cal_km2.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_km2.TabIndex = 11;
            this.tb_cal_km2.TextChanged += new System.EventHandler(this.tb_cal_km2_TextChanged);
            // 
            // tb_cal_add1
            // 
            this.tb_cal_add1.BackColor = System.Drawing.SystemColors.Control;
            this.tb_cal_add1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_add1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tb_cal_add1.Location = new System.Drawing.Point(237, 76);
            this.tb_cal_add1.Name = "tb_cal_add1";
            this.tb_cal_add1.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_add1.TabIndex = 9;
            this.tb_cal_add1.TabStop = false;
            this.tb_cal_add1.TextChanged += new System.EventHandler(this.tb_cal_add1_TextChanged);
            // 
            // tb_cal_km1
            // 
            this.tb_cal_km1.BackColor = System.Drawing.SystemColors.Control;
            this.tb_cal_km1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_km1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tb_cal_km1.Location = new System.Drawing.Point(138, 76);
            this.tb_cal_km1.Name = "tb_cal_km1";
            this.tb_cal_km1.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_km1.TabIndex = 8;
            this.tb_cal_km1.TabStop = false;
            this.tb_cal_km1.TextChanged += new System.EventHandler(this.tb_cal_km1_TextChanged);
            // 
            // tb_cal_date2
            // 
            this.tb_cal_date2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_date2.Location = new System.Drawing.Point(341, 104);
            this.tb_cal_date2.Name = "tb_cal_date2";
            this.tb_cal_date2.ReadOnly = true;
            this.tb_cal_date2.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_date2.TabIndex = 13;
            this.tb_cal_date2.TabStop = false;
            this.tb_cal_date2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_cal_date1
            // 
            this.tb_cal_date1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_date1.Location = new System.Drawing.Point(341, 76);
            this.tb_cal_date1.Name = "tb_cal_date1";
            this.tb_cal_date1.ReadOnly = true;
            this.tb_cal_date1.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_date1.TabIndex = 10;
            this.tb_cal_date1.TabStop = false;
            this.tb_cal_date1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_cal_currentx
            // 
            this.tb_cal_currentx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_cal_currentx.Location = new System.Drawing.Point(138, 17);
            this.tb_cal_currentx.Name = "tb_cal_currentx";
            this.tb_cal_currentx.ReadOnly = true;
            this.tb_cal_currentx.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_currentx.TabIndex = 7;
            this.tb_cal_currentx.TabStop = false;
            this.tb_cal_currentx.Text = "0";
            this.tb_cal_currentx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_cal_date
            // 
            this.lbl_cal_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_date.Location = new System.Drawing.Point(303, 62);
            this.lbl_cal_date.Name = "lbl_cal_date";
            this.lbl_cal_date.Size = new System.Drawing.Size(105, 13);
            this.lbl_cal_date.TabIndex = 4;
            this.lbl_cal_date.Text = "date (yyyymmdd)";
            this.lbl_cal_date.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_cal_add
            // 
            this.lbl_cal_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_add.Location = new System.Drawing.Point(214, 62);
            this.lbl_cal_add.Name = "lbl_cal_add";
            this.lbl_cal_add.Size = new System.Drawing.Size(94, 13);
            this.lbl_cal_add.TabIndex = 4;
            this.lbl_cal_add.Text = "Additive Level";
            this.lbl_cal_add.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(310, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "ml";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(310, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "ml";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(210, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "km";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(210, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "km";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(211, 167);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "l LPG / 100 km";
            // 
            // lbl_cal_avgconsumption
            // 
            this.lbl_cal_avgconsumption.AutoSize = true;
            this.lbl_cal_avgconsumption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_avgconsumption.Location = new System.Drawing.Point(6, 167);
            this.lbl_cal_avgconsumption.Name = "lbl_cal_avgconsumption";
            this.lbl_cal_avgconsumption.Size = new System.Drawing.Size(116, 13);
            this.lbl_cal_avgconsumption.TabIndex = 4;
            this.lbl_cal_avgconsumption.Text = "Average consumption :";
            // 
            // lbl_cal_km
            // 
            this.lbl_cal_km.AutoSize = true;
            this.lbl_cal_km.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_km.Location = new System.Drawing.Point(135, 62);
            this.lbl_cal_km.Name = "lbl_cal_km";
            this.lbl_cal_km.Size = new System.Drawing.Size(53, 13);
            this.lbl_cal_km.TabIndex = 4;
            this.lbl_cal_km.Text = "Odometer";
            // 
            // lbl_cal_now
            // 
            this.lbl_cal_now.AutoSize = true;
            this.lbl_cal_now.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_now.Location = new System.Drawing.Point(6, 107);
            this.lbl_cal_now.Name = "lbl_cal_now";
            this.lbl_cal_now.Size = new System.Drawing.Size(35, 13);
            this.lbl_cal_now.TabIndex = 4;
            this.lbl_cal_now.Text = "Now :";
            // 
            // lbl_cal_installation
            // 
            this.lbl_cal_installation.AutoSize = true;
            this.lbl_cal_installation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_installation.Location = new System.Drawing.Point(6, 81);
            this.lbl_cal_installation.Name = "lbl_cal_installation";
            this.lbl_cal_installation.Size = new System.Drawing.Size(63, 13);
            this.lbl_cal_installation.TabIndex = 4;
            this.lbl_cal_installation.Text = "Installation :";
            // 
            // lbl_cal_currentcfg
            // 
            this.lbl_cal_currentcfg.AutoSize = true;
            this.lbl_cal_currentcfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cal_currentcfg.Location = new System.Drawing.Point(6, 20);
            this.lbl_cal_currentcfg.Name = "lbl_cal_currentcfg";
            this.lbl_cal_currentcfg.Size = new System.Drawing.Size(112, 13);
            this.lbl_cal_currentcfg.TabIndex = 4;
            this.lbl_cal_currentcfg.Text = "Current Configuration :";
            // 
            // button_program_cal
            // 
            this.button_program_cal.Enabled = false;
            this.button_program_cal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_program_cal.Location = new System.Drawing.Point(312, 311);
            this.button_program_cal.Name = "button_program_cal";
            this.button_program_cal.Size = new System.Drawing.Size(92, 23);
            this.button_program_cal.TabIndex = 16;
            this.button_program_cal.Text = "Program";
            this.button_program_cal.UseVisualStyleBackColor = true;
            this.button_program_cal.Click += new System.EventHandler(this.button_program_cal_Click);
            // 
            // tb_cal_newx
            // 
            this.tb_cal_newx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tb_cal_newx.Location = new System.Drawing.Point(138, 311);
            this.tb_cal_newx.Name = "tb_cal_newx";
            this.tb_cal_newx.ReadOnly = true;
            this.tb_cal_newx.Size = new System.Drawing.Size(67, 20);
            this.tb_cal_newx.TabIndex = 15;
            this.tb_cal_newx.Text = "0";
            this.tb_cal_newx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_cal_newcfg
            // 
            this.lbl_cal_newcfg.AutoSize = true;
            this.lbl_cal_newcfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_cal_newcfg.Location = new System.Drawing.Point(6, 316);
            this.lbl_cal_newcfg.Name = "lbl_cal_newcfg";
            this.lbl_cal_newcfg.Size = new System.Drawing.Size(100, 13);
            this.lbl_cal_newcfg.TabIndex = 1;
            this.lbl_cal_newcfg.Text = "New Configuration :";
            // 
            // tabPage_calsafen
            // 
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_airbleed_status);
            this.tabPage_calsafen.Controls.Add(this.button_calsafen_airbleed);
            this.tabPage_calsafen.Controls.Add(this.button_program_calsafen);
            this.tabPage_calsafen.Controls.Add(this.tb_calsafen_newx);
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_equal);
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_xconfig);
            this.tabPage_calsafen.Controls.Add(this.cb_calsafen_platform);
            this.tabPage_calsafen.Controls.Add(this.cb_calsafen_gasyield);
            this.tabPage_calsafen.Controls.Add(this.tb_calsafen_numcil);
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_platform);
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_gasyield);
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_numcil);
            this.tabPage_calsafen.Controls.Add(this.tb_calsafen_rc);
            this.tabPage_calsafen.Controls.Add(this.lbl_calsafen_rc);
            this.tabPage_calsafen.Location = new System.Drawing.Point(4, 25);
            this.tabPage_calsafen.Name = "tabPage_calsafen";
            this.tabPage_calsafen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_calsafen.Size = new System.Drawing.Size(417, 351);
            this.tabPage_calsafen.TabIndex = 2;
            this.tabPage_calsafen.Text = "Calsafen Autogas";
            this.tabPage_calsafen.UseVisualStyleBackColor = true;
            // 
            // lbl_calsafen_airbleed_status
            // 
            this.lbl_calsafen_airbleed_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_airbleed_status.Location = new System.Drawing.Point(9, 316);
            this.lbl_calsafen_airbleed_status.Name = "lbl_calsafen_airbleed_status";
            this.lbl_calsafen_airbleed_status.Size = new System.Drawing.Size(297, 32);
            this.lbl_calsafen_airbleed_status.TabIndex = 12;
            this.lbl_calsafen_airbleed_status.Tag = "";
            this.lbl_calsafen_airbleed_status.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_calsafen_airbleed
            // 
            this.button_calsafen_airbleed.Enabled = false;
            this.button_calsafen_airbleed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_calsafen_airbleed.Location = new System.Drawing.Point(312, 311);
            this.button_calsafen_airbleed.Name = "button_calsafen_airbleed";
            this.button_calsafen_airbleed.Size = new System.Drawing.Size(92, 23);
            this.button_calsafen_airbleed.TabIndex = 22;
            this.button_calsafen_airbleed.Text = "Max Debiet";
            this.button_calsafen_airbleed.UseVisualStyleBackColor = true;
            this.button_calsafen_airbleed.Click += new System.EventHandler(this.button_airbleed_Click);
            // 
            // button_program_calsafen
            // 
            this.button_program_calsafen.Enabled = false;
            this.button_program_calsafen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_program_calsafen.Location = new System.Drawing.Point(311, 140);
            this.button_program_calsafen.Name = "button_program_calsafen";
            this.button_program_calsafen.Size = new System.Drawing.Size(92, 23);
            this.button_program_calsafen.TabIndex = 21;
            this.button_program_calsafen.Text = "Program";
            this.button_program_calsafen.UseVisualStyleBackColor = true;
            this.button_program_calsafen.Click += new System.EventHandler(this.button_program_calsafen_Click);
            // 
            // tb_calsafen_newx
            // 
            this.tb_calsafen_newx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_calsafen_newx.Location = new System.Drawing.Point(209, 142);
            this.tb_calsafen_newx.Name = "tb_calsafen_newx";
            this.tb_calsafen_newx.ReadOnly = true;
            this.tb_calsafen_newx.Size = new System.Drawing.Size(65, 20);
            this.tb_calsafen_newx.TabIndex = 20;
            this.tb_calsafen_newx.TabStop = false;
            this.tb_calsafen_newx.Text = "0";
            this.tb_calsafen_newx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_calsafen_equal
            // 
            this.lbl_calsafen_equal.AutoSize = true;
            this.lbl_calsafen_equal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_equal.Location = new System.Drawing.Point(280, 143);
            this.lbl_calsafen_equal.Name = "lbl_calsafen_equal";
            this.lbl_calsafen_equal.Size = new System.Drawing.Size(23, 16);
            this.lbl_calsafen_equal.TabIndex = 11;
            this.lbl_calsafen_equal.Text = "     ";
            // 
            // lbl_calsafen_xconfig
            // 
            this.lbl_calsafen_xconfig.AutoSize = true;
            this.lbl_calsafen_xconfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_xconfig.Location = new System.Drawing.Point(6, 145);
            this.lbl_calsafen_xconfig.Name = "lbl_calsafen_xconfig";
            this.lbl_calsafen_xconfig.Size = new System.Drawing.Size(54, 13);
            this.lbl_calsafen_xconfig.TabIndex = 8;
            this.lbl_calsafen_xconfig.Text = "Instelling :";
            // 
            // cb_calsafen_gasyield
            // 
            this.cb_calsafen_gasyield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_calsafen_gasyield.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_calsafen_gasyield.FormattingEnabled = true;
            this.cb_calsafen_gasyield.Location = new System.Drawing.Point(209, 70);
            this.cb_calsafen_gasyield.Name = "cb_calsafen_gasyield";
            this.cb_calsafen_gasyield.Size = new System.Drawing.Size(80, 21);
            this.cb_calsafen_gasyield.TabIndex = 19;
            this.cb_calsafen_gasyield.SelectedIndexChanged += new System.EventHandler(this.cb_calsafen_gasyield_SelectedIndexChanged);
            // 
            // tb_calsafen_numcil
            // 
            this.tb_calsafen_numcil.AllowNegative = false;
            this.tb_calsafen_numcil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_calsafen_numcil.Location = new System.Drawing.Point(209, 43);
            this.tb_calsafen_numcil.Name = "tb_calsafen_numcil";
            this.tb_calsafen_numcil.Size = new System.Drawing.Size(67, 20);
            this.tb_calsafen_numcil.TabIndex = 18;
            this.tb_calsafen_numcil.TextChanged += new System.EventHandler(this.tb_calsafen_numcil_TextChanged);
            // 
            // lbl_calsafen_gasyield
            // 
            this.lbl_calsafen_gasyield.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_gasyield.Location = new System.Drawing.Point(6, 73);
            this.lbl_calsafen_gasyield.Name = "lbl_calsafen_gasyield";
            this.lbl_calsafen_gasyield.Size = new System.Drawing.Size(180, 18);
            this.lbl_calsafen_gasyield.TabIndex = 6;
            this.lbl_calsafen_gasyield.Text = "Gas Yield Injector :";
            // 
            // lbl_calsafen_numcil
            // 
            this.lbl_calsafen_numcil.AutoSize = true;
            this.lbl_calsafen_numcil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_numcil.Location = new System.Drawing.Point(6, 46);
            this.lbl_calsafen_numcil.Name = "lbl_calsafen_numcil";
            this.lbl_calsafen_numcil.Size = new System.Drawing.Size(103, 13);
            this.lbl_calsafen_numcil.TabIndex = 6;
            this.lbl_calsafen_numcil.Text = "Number of cilinders :";
            // 
            // tb_calsafen_rc
            // 
            this.tb_calsafen_rc.AllowNegative = false;
            this.tb_calsafen_rc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_calsafen_rc.Location = new System.Drawing.Point(209, 17);
            this.tb_calsafen_rc.Name = "tb_calsafen_rc";
            this.tb_calsafen_rc.Size = new System.Drawing.Size(67, 20);
            this.tb_calsafen_rc.TabIndex = 17;
            this.tb_calsafen_rc.TextChanged += new System.EventHandler(this.tb_calsafen_rc_TextChanged);
            // 
            // lbl_calsafen_rc
            // 
            this.lbl_calsafen_rc.AutoSize = true;
            this.lbl_calsafen_rc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_rc.Location = new System.Drawing.Point(6, 20);
            this.lbl_calsafen_rc.Name = "lbl_calsafen_rc";
            this.lbl_calsafen_rc.Size = new System.Drawing.Size(78, 13);
            this.lbl_calsafen_rc.TabIndex = 6;
            this.lbl_calsafen_rc.Text = "RC-Value VSI :";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbl_help);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(475, 119);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(198, 21);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // pictureBoxVendor
            // 
            this.pictureBoxVendor.BackColor = System.Drawing.Color.FromArgb(240, 222, 150);
            this.pictureBoxVendor.Image = global::SelroLor.Properties.Resources.logo_calsafen;
            this.pictureBoxVendor.Location = new System.Drawing.Point(475, 4);
            this.pictureBoxVendor.Name = "pictureBoxVendor";
            this.pictureBoxVendor.Size = new System.Drawing.Size(297, 108);
            this.pictureBoxVendor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxVendor.TabIndex = 0;
            this.pictureBoxVendor.TabStop = false;
            this.pictureBoxVendor.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(240, 222, 150);
            this.pictureBox1.Image = global::SelroLor.Properties.Resources.logo2;
            this.pictureBox1.Location = new System.Drawing.Point(0, -6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(341, 148);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_calsafen_platform
            // 
            this.lbl_calsafen_platform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_calsafen_platform.Location = new System.Drawing.Point(6, 100);
            this.lbl_calsafen_platform.Name = "lbl_calsafen_platform";
            this.lbl_calsafen_platform.Size = new System.Drawing.Size(180, 18);
            this.lbl_calsafen_platform.TabIndex = 6;
            this.lbl_calsafen_platform.Text = "Platform :";
            // 
            // cb_calsafen_platform
            // 
            this.cb_calsafen_platform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_calsafen_platform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_calsafen_platform.FormattingEnabled = true;
            this.cb_calsafen_platform.Location = new System.Drawing.Point(209, 97);
            this.cb_calsafen_platform.Name = "cb_calsafen_platform";
            this.cb_calsafen_platform.Size = new System.Drawing.Size(80, 21);
            this.cb_calsafen_platform.TabIndex = 19;
            this.cb_calsafen_platform.SelectedIndexChanged += new System.EventHandler(this.cb_calsafen_gasyield_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 222, 150);
            this.ClientSize = new System.Drawing.Size(782, 541);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cb_lang);
            this.Controls.Add(this.pictureBoxVendor);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelroLor Configuration Tool";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_service.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_noconn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage_installation.ResumeLayout(false);
            this.tabPage_installation.PerformLayout();
            this.tabPage_calibration.ResumeLayout(false);
            this.tabPage_calibration.PerformLayout();
            this.tabPage_calsafen.ResumeLayout(false);
            this.tabPage_calsafen.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cb_lang;
        private System.Windows.Forms.LinkLabel lbl_help;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tb_x;
        private System.Windows.Forms.Label lbl_xconfig;
        private System.Windows.Forms.Label lbl_cylindercontents;
        private System.Windows.Forms.Button button_program_config;
        private System.Windows.Forms.Button button_airbleed;
        private System.Windows.Forms.Button button_program_cal;
        private System.Windows.Forms.Label lbl_cal_newcfg;
        private DiagnoseControl diagnoseControl1;
        private System.Windows.Forms.TextBox tb_cal_newx;
        private TNumEditBox tb_cc;
        private System.Windows.Forms.Label label_cc;
        private System.Windows.Forms.Label lbl_equal;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_installation;
        private System.Windows.Forms.TabPage tabPage_calibration;
        private System.Windows.Forms.TabPage tabPage_calsafen;
        private System.Windows.Forms.Label lbl_cal_currentcfg;
        private System.Windows.Forms.TextBox tb_cal_date2;
        private System.Windows.Forms.TextBox tb_cal_date1;
        private System.Windows.Forms.TextBox tb_cal_currentx;
        private System.Windows.Forms.Label lbl_cal_date;
        private System.Windows.Forms.Label lbl_cal_add;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_cal_avgconsumption;
        private System.Windows.Forms.Label lbl_cal_km;
        private System.Windows.Forms.Label lbl_cal_now;
        private System.Windows.Forms.Label lbl_cal_installation;
        private System.Windows.Forms.TextBox tb_date;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.Label lbl_addlevel;
        private System.Windows.Forms.Label lbl_km;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private TNumEditBox tb_cal_add2;
        private TNumEditBox tb_cal_km2;
        private TNumEditBox tb_cal_add1;
        private TNumEditBox tb_cal_km1;
        private TNumEditBox tb_addlevel;
        private TNumEditBox tb_km;
        private TNumEditBox tb_cal_avglpg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private TNumEditBox tb_calsafen_numcil;
        private System.Windows.Forms.Label lbl_calsafen_gasyield;
        private System.Windows.Forms.Label lbl_calsafen_numcil;
        private TNumEditBox tb_calsafen_rc;
        private System.Windows.Forms.Label lbl_calsafen_rc;
        private System.Windows.Forms.Button button_program_calsafen;
        private System.Windows.Forms.TextBox tb_calsafen_newx;
        private System.Windows.Forms.Label lbl_calsafen_equal;
        private System.Windows.Forms.Label lbl_calsafen_xconfig;
        private System.Windows.Forms.ComboBox cb_calsafen_gasyield;
        private System.Windows.Forms.Label lbl_airbleed_status;
        private System.Windows.Forms.Label lbl_calsafen_airbleed_status;
        private System.Windows.Forms.Button button_calsafen_airbleed;
        private System.Windows.Forms.Label lbl_cal_equal;
        private System.Windows.Forms.PictureBox pictureBoxVendor;
        private System.Windows.Forms.TabPage tabPage_noconn;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lbl_waitingforconnection;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TabPage tabPage_service;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_setvendorprinsag;
        private System.Windows.Forms.Button button_setvendorgeneric;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_clrinstalldate;
        private System.Windows.Forms.TextBox tb_service_installdate;
        private System.Windows.Forms.Label lbl_calsafen_platform;
        private System.Windows.Forms.ComboBox cb_calsafen_platform;
    }
}
