namespace VbotFinder
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Find = new System.Windows.Forms.Button();
            this.txtRxMsg = new System.Windows.Forms.TextBox();
            this.txtTxMsg = new System.Windows.Forms.TextBox();
            this.but_XC_IPset = new System.Windows.Forms.Button();
            this.but_HOST_NameSet = new System.Windows.Forms.Button();
            this.checkXCActive = new System.Windows.Forms.CheckBox();
            this.textHOST_IP = new System.Windows.Forms.TextBox();
            this.textHOST_Name = new System.Windows.Forms.TextBox();
            this.textXC_IP = new System.Windows.Forms.TextBox();
            this.strVersion = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttUpdate = new System.Windows.Forms.Button();
            this.butFileSelect = new System.Windows.Forms.Button();
            this.textUpdateFile = new System.Windows.Forms.TextBox();
            this.textXCPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.butLimitSet = new System.Windows.Forms.Button();
            this.comComboLimit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkDHCP = new System.Windows.Forms.CheckBox();
            this.comComboLimit1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabTest = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.butAE_AUTO = new System.Windows.Forms.Button();
            this.butFOCUS_AUTO = new System.Windows.Forms.Button();
            this.butWB_AUTO = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.but_Preset_Mode = new System.Windows.Forms.Button();
            this.butPreset9 = new System.Windows.Forms.Button();
            this.butPreset8 = new System.Windows.Forms.Button();
            this.butPreset7 = new System.Windows.Forms.Button();
            this.butPreset6 = new System.Windows.Forms.Button();
            this.butPreset5 = new System.Windows.Forms.Button();
            this.butPreset4 = new System.Windows.Forms.Button();
            this.butPreset3 = new System.Windows.Forms.Button();
            this.butPreset2 = new System.Windows.Forms.Button();
            this.butPreset1 = new System.Windows.Forms.Button();
            this.checkSensor = new System.Windows.Forms.CheckBox();
            this.TallyOn = new System.Windows.Forms.Button();
            this.ck_XC_focus = new System.Windows.Forms.CheckBox();
            this.TallyOff = new System.Windows.Forms.Button();
            this.ck_XC_zoom = new System.Windows.Forms.CheckBox();
            this.butHome = new System.Windows.Forms.Button();
            this.butConnet = new System.Windows.Forms.Button();
            this.MousePanel = new System.Windows.Forms.Panel();
            this.panel_WB_R_Control = new System.Windows.Forms.Panel();
            this.panel_WB_B_Control = new System.Windows.Forms.Panel();
            this.panel_AE_Control = new System.Windows.Forms.Panel();
            this.panel_FOCUS_Control = new System.Windows.Forms.Panel();
            this.panel_ZOOM_Control = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.butFOCUS_MANUAL = new System.Windows.Forms.Button();
            this.butAE_MANUAL = new System.Windows.Forms.Button();
            this.butWB_MANUAL = new System.Windows.Forms.Button();
            this.progress_Wait = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.butAWB_HoldOn = new System.Windows.Forms.Button();
            this.butAWB_HoldOff = new System.Windows.Forms.Button();
            this.butFOCUS_OnShot = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.butDir_WB_BGain = new System.Windows.Forms.Button();
            this.butDir_AE_Brightness = new System.Windows.Forms.Button();
            this.butDir_AE_Gain = new System.Windows.Forms.Button();
            this.butDir_Focus = new System.Windows.Forms.Button();
            this.butDir_WB_RGain = new System.Windows.Forms.Button();
            this.butDir_AE_IRIS = new System.Windows.Forms.Button();
            this.butDir_AE_Shutter = new System.Windows.Forms.Button();
            this.butDirZoom = new System.Windows.Forms.Button();
            this.butReset = new System.Windows.Forms.Button();
            this.cb_AE_Shutter = new System.Windows.Forms.ComboBox();
            this.text_Focus_XF605_VALUE = new System.Windows.Forms.TextBox();
            this.text_Zoom_VALUE = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_WB_BGain = new System.Windows.Forms.ComboBox();
            this.cb_WB_RGain = new System.Windows.Forms.ComboBox();
            this.cb_AE_Diaphragm = new System.Windows.Forms.ComboBox();
            this.cb_AE_Gain = new System.Windows.Forms.ComboBox();
            this.cb_AE_Level = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.butInq_AE_I = new System.Windows.Forms.Button();
            this.butInq_AE_G = new System.Windows.Forms.Button();
            this.butInq_AE_B = new System.Windows.Forms.Button();
            this.butInq_WB_BG = new System.Windows.Forms.Button();
            this.butInq_WB_RG = new System.Windows.Forms.Button();
            this.butInq_AE_S = new System.Windows.Forms.Button();
            this.butInq_Focus = new System.Windows.Forms.Button();
            this.butInq_Zoom = new System.Windows.Forms.Button();
            this.butInq_WB_G = new System.Windows.Forms.Button();
            this.butInq_PanTilt = new System.Windows.Forms.Button();
            this.butInq_Tally = new System.Windows.Forms.Button();
            this.tGetTiltAngle = new System.Windows.Forms.TextBox();
            this.tGetPanAngle = new System.Windows.Forms.TextBox();
            this.picPan1 = new System.Windows.Forms.PictureBox();
            this.picTilt1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.butDir_PanTilt = new System.Windows.Forms.Button();
            this.textRel_Tilt = new System.Windows.Forms.TextBox();
            this.textRel_Pan = new System.Windows.Forms.TextBox();
            this.butSetDegreeRelative = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.TallyOn1 = new System.Windows.Forms.Button();
            this.TallyOff1 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.text_WBGain_VALUE = new System.Windows.Forms.TextBox();
            this.butDir_WB_Gain = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picTally = new System.Windows.Forms.PictureBox();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.LabAE_ISOGainLimitMax = new System.Windows.Forms.Label();
            this.butM_E = new System.Windows.Forms.Button();
            this.butM_C = new System.Windows.Forms.Button();
            this.butM_R = new System.Windows.Forms.Button();
            this.butM_D = new System.Windows.Forms.Button();
            this.butM_M = new System.Windows.Forms.Button();
            this.butM_L = new System.Windows.Forms.Button();
            this.butM_U = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.butPanRevSet = new System.Windows.Forms.Button();
            this.checkPanTiltChange = new System.Windows.Forms.CheckBox();
            this.checkTiltRev = new System.Windows.Forms.CheckBox();
            this.checkPanRev = new System.Windows.Forms.CheckBox();
            this.butPanTiltChangeSet = new System.Windows.Forms.Button();
            this.butTiltRevSet = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.butLimitTiltSet = new System.Windows.Forms.Button();
            this.butInq_Zoom_Visca = new System.Windows.Forms.Button();
            this.butDirZoomVisca = new System.Windows.Forms.Button();
            this.checkPalcoDActive = new System.Windows.Forms.CheckBox();
            this.but_PalcoD_set = new System.Windows.Forms.Button();
            this.rPresetMode4 = new System.Windows.Forms.RadioButton();
            this.rPresetMode3 = new System.Windows.Forms.RadioButton();
            this.rPresetMode2 = new System.Windows.Forms.RadioButton();
            this.rPresetMode1 = new System.Windows.Forms.RadioButton();
            this.cbNetworkSel = new System.Windows.Forms.ComboBox();
            this.butLocalIP_update = new System.Windows.Forms.Button();
            this.butQC = new System.Windows.Forms.Button();
            this.checkQC = new System.Windows.Forms.CheckBox();
            this.Sel_Mac = new System.Windows.Forms.Label();
            this.butMacSet = new System.Windows.Forms.Button();
            this.textMacsetEdit = new System.Windows.Forms.TextBox();
            this.butMacPrev = new System.Windows.Forms.Button();
            this.butMacNext = new System.Windows.Forms.Button();
            this.butExInit = new System.Windows.Forms.Button();
            this.textHWVerEdit = new System.Windows.Forms.TextBox();
            this.butFAC = new System.Windows.Forms.Button();
            this.label_ExPort = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.HOST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DHCP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xcIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xcPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xcActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VBOTVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pan_Limit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tilt_Limit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pan_rev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TILT_Rev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pan_Tilt_Change = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.web = new System.Windows.Forms.DataGridViewButtonColumn();
            this.butcheckServoTorqueAutoCheck = new System.Windows.Forms.Button();
            this.checkServoTorqueAutoCheck = new System.Windows.Forms.CheckBox();
            this.textServoTorque = new System.Windows.Forms.TextBox();
            this.butServoTorqueSet = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.textSony_IP = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabTest.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTest
            // 
            this.tabTest.Controls.Add(this.tabPage1);
            this.tabTest.Controls.Add(this.tabPage2);
            this.tabTest.Controls.Add(this.tabPage3);
            this.tabTest.Controls.Add(this.tabPage4);
            this.tabTest.Controls.Add(this.tabPage5);
            this.tabTest.Location = new System.Drawing.Point(10, 30);
            this.tabTest.Name = "tabTest";
            this.tabTest.Size = new System.Drawing.Size(1000, 300);
            this.tabTest.TabIndex = 0;
            this.tabTest.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // Find
            // 
            this.Find.Location = new System.Drawing.Point(10, 3);
            this.Find.Name = "Find";
            this.Find.Size = new System.Drawing.Size(80, 25);
            this.Find.TabIndex = 1;
            this.Find.Text = "Find";
            this.Find.UseVisualStyleBackColor = true;
            this.Find.Click += new System.EventHandler(this.Find_Click);
            // 
            // cbNetworkSel
            // 
            this.cbNetworkSel.Location = new System.Drawing.Point(100, 5);
            this.cbNetworkSel.Name = "cbNetworkSel";
            this.cbNetworkSel.Size = new System.Drawing.Size(150, 21);
            this.cbNetworkSel.TabIndex = 2;
            this.cbNetworkSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkSel.SelectedIndexChanged += new System.EventHandler(this.cbNetworkSel_SelectedIndexChanged);
            // 
            // butLocalIP_update
            // 
            this.butLocalIP_update.Location = new System.Drawing.Point(256, 3);
            this.butLocalIP_update.Name = "butLocalIP_update";
            this.butLocalIP_update.Size = new System.Drawing.Size(90, 25);
            this.butLocalIP_update.TabIndex = 3;
            this.butLocalIP_update.Text = "Update IP";
            this.butLocalIP_update.UseVisualStyleBackColor = true;
            this.butLocalIP_update.Click += new System.EventHandler(this.butLocalIP_update_Click);
            // 
            // progress_Wait
            // 
            this.progress_Wait.Location = new System.Drawing.Point(356, 6);
            this.progress_Wait.Name = "progress_Wait";
            this.progress_Wait.Size = new System.Drawing.Size(300, 19);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HOST,
            this.IP,
            this.MAC,
            this.DHCP,
            this.xcIP,
            this.xcPort,
            this.xcActive,
            this.VBOTVer,
            this.Pan_Limit,
            this.Tilt_Limit,
            this.Pan_rev,
            this.TILT_Rev,
            this.Pan_Tilt_Change,
            this.web});
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Location = new System.Drawing.Point(10, 333);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1000, 200);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.labelVersion);
            this.tabPage1.Controls.Add(this.strVersion);
            this.tabPage1.Controls.Add(this.textUpdateFile);
            this.tabPage1.Controls.Add(this.butFileSelect);
            this.tabPage1.Controls.Add(this.buttUpdate);
            this.tabPage1.Controls.Add(this.txtRxMsg);
            this.tabPage1.Controls.Add(this.txtTxMsg);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(992, 274);
            this.tabPage1.Text = "Network";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.MousePanel);
            this.tabPage2.Controls.Add(this.checkSensor);
            this.tabPage2.Controls.Add(this.butConnet);
            this.tabPage2.Controls.Add(this.butHome);
            this.tabPage2.Controls.Add(this.butReset);
            this.tabPage2.Controls.Add(this.TallyOn);
            this.tabPage2.Controls.Add(this.TallyOff);
            this.tabPage2.Controls.Add(this.picTally);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.butM_U);
            this.tabPage2.Controls.Add(this.butM_L);
            this.tabPage2.Controls.Add(this.butM_M);
            this.tabPage2.Controls.Add(this.butM_R);
            this.tabPage2.Controls.Add(this.butM_D);
            this.tabPage2.Controls.Add(this.butM_E);
            this.tabPage2.Controls.Add(this.butM_C);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.button3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 274);
            this.tabPage2.Text = "Pan/Tilt";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.panel_ZOOM_Control);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.panel_FOCUS_Control);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.panel_AE_Control);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.panel_WB_R_Control);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.panel_WB_B_Control);
            this.tabPage3.Controls.Add(this.butFOCUS_AUTO);
            this.tabPage3.Controls.Add(this.butFOCUS_MANUAL);
            this.tabPage3.Controls.Add(this.butFOCUS_OnShot);
            this.tabPage3.Controls.Add(this.butAE_AUTO);
            this.tabPage3.Controls.Add(this.butAE_MANUAL);
            this.tabPage3.Controls.Add(this.butWB_AUTO);
            this.tabPage3.Controls.Add(this.butWB_MANUAL);
            this.tabPage3.Controls.Add(this.butAWB_HoldOn);
            this.tabPage3.Controls.Add(this.butAWB_HoldOff);
            this.tabPage3.Controls.Add(this.TallyOn1);
            this.tabPage3.Controls.Add(this.TallyOff1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(992, 274);
            this.tabPage3.Text = "Camera";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.tGetPanAngle);
            this.tabPage4.Controls.Add(this.tGetTiltAngle);
            this.tabPage4.Controls.Add(this.butDir_PanTilt);
            this.tabPage4.Controls.Add(this.butInq_PanTilt);
            this.tabPage4.Controls.Add(this.textRel_Pan);
            this.tabPage4.Controls.Add(this.textRel_Tilt);
            this.tabPage4.Controls.Add(this.butSetDegreeRelative);
            this.tabPage4.Controls.Add(this.picPan1);
            this.tabPage4.Controls.Add(this.picTilt1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(992, 274);
            this.tabPage4.Text = "Direct";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.checkServoTorqueAutoCheck);
            this.tabPage5.Controls.Add(this.butcheckServoTorqueAutoCheck);
            this.tabPage5.Controls.Add(this.textServoTorque);
            this.tabPage5.Controls.Add(this.butServoTorqueSet);
            this.tabPage5.Controls.Add(this.groupBox7);
            this.tabPage5.Controls.Add(this.textSony_IP);
            this.tabPage5.Controls.Add(this.button6);
            this.tabPage5.Controls.Add(this.button8);
            this.tabPage5.Controls.Add(this.button4);
            this.tabPage5.Controls.Add(this.button5);
            this.tabPage5.Controls.Add(this.button11);
            this.tabPage5.Controls.Add(this.button9);
            this.tabPage5.Controls.Add(this.button10);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(992, 274);
            this.tabPage5.Text = "Setup";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textHOST_Name);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textHOST_IP);
            this.groupBox1.Controls.Add(this.checkDHCP);
            this.groupBox1.Controls.Add(this.but_HOST_NameSet);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 130);
            this.groupBox1.Text = "Host";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 15);
            this.label1.Text = "Name";
            // 
            // textHOST_Name
            // 
            this.textHOST_Name.Location = new System.Drawing.Point(60, 19);
            this.textHOST_Name.Name = "textHOST_Name";
            this.textHOST_Name.Size = new System.Drawing.Size(180, 20);
            this.textHOST_Name.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 15);
            this.label2.Text = "IP";
            // 
            // textHOST_IP
            // 
            this.textHOST_IP.Location = new System.Drawing.Point(60, 45);
            this.textHOST_IP.Name = "textHOST_IP";
            this.textHOST_IP.Size = new System.Drawing.Size(180, 20);
            this.textHOST_IP.TabIndex = 6;
            this.textHOST_IP.TextChanged += new System.EventHandler(this.textHOST_IP_TextChanged);
            // 
            // checkDHCP
            // 
            this.checkDHCP.Location = new System.Drawing.Point(60, 70);
            this.checkDHCP.Name = "checkDHCP";
            this.checkDHCP.Size = new System.Drawing.Size(80, 20);
            this.checkDHCP.TabIndex = 7;
            this.checkDHCP.Text = "DHCP";
            // 
            // but_HOST_NameSet
            // 
            this.but_HOST_NameSet.Location = new System.Drawing.Point(160, 95);
            this.but_HOST_NameSet.Name = "but_HOST_NameSet";
            this.but_HOST_NameSet.Size = new System.Drawing.Size(80, 25);
            this.but_HOST_NameSet.TabIndex = 8;
            this.but_HOST_NameSet.Text = "Set";
            this.but_HOST_NameSet.UseVisualStyleBackColor = true;
            this.but_HOST_NameSet.Click += new System.EventHandler(this.but_HOST_NameSet_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textXC_IP);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textXCPort);
            this.groupBox2.Controls.Add(this.checkXCActive);
            this.groupBox2.Controls.Add(this.checkPalcoDActive);
            this.groupBox2.Controls.Add(this.but_XC_IPset);
            this.groupBox2.Controls.Add(this.but_PalcoD_set);
            this.groupBox2.Controls.Add(this.label_ExPort);
            this.groupBox2.Location = new System.Drawing.Point(262, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 160);
            this.groupBox2.Text = "XC / Palco-D";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 15);
            this.label3.Text = "IP";
            // 
            // textXC_IP
            // 
            this.textXC_IP.Location = new System.Drawing.Point(60, 19);
            this.textXC_IP.Name = "textXC_IP";
            this.textXC_IP.Size = new System.Drawing.Size(180, 20);
            this.textXC_IP.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 15);
            this.label4.Text = "Port";
            // 
            // textXCPort
            // 
            this.textXCPort.Location = new System.Drawing.Point(60, 45);
            this.textXCPort.Name = "textXCPort";
            this.textXCPort.Size = new System.Drawing.Size(80, 20);
            this.textXCPort.TabIndex = 10;
            // 
            // checkXCActive
            // 
            this.checkXCActive.Location = new System.Drawing.Point(8, 72);
            this.checkXCActive.Name = "checkXCActive";
            this.checkXCActive.Size = new System.Drawing.Size(60, 20);
            this.checkXCActive.TabIndex = 11;
            this.checkXCActive.Text = "XC";
            this.checkXCActive.CheckedChanged += new System.EventHandler(this.checkActive_CheckedChanged);
            // 
            // checkPalcoDActive
            // 
            this.checkPalcoDActive.Location = new System.Drawing.Point(70, 72);
            this.checkPalcoDActive.Name = "checkPalcoDActive";
            this.checkPalcoDActive.Size = new System.Drawing.Size(80, 20);
            this.checkPalcoDActive.TabIndex = 12;
            this.checkPalcoDActive.Text = "Palco-D";
            this.checkPalcoDActive.CheckedChanged += new System.EventHandler(this.checkPalcoDActive_CheckedChanged);
            // 
            // but_XC_IPset
            // 
            this.but_XC_IPset.Location = new System.Drawing.Point(8, 98);
            this.but_XC_IPset.Name = "but_XC_IPset";
            this.but_XC_IPset.Size = new System.Drawing.Size(90, 25);
            this.but_XC_IPset.TabIndex = 13;
            this.but_XC_IPset.Text = "Set XC";
            this.but_XC_IPset.UseVisualStyleBackColor = true;
            this.but_XC_IPset.Click += new System.EventHandler(this.but_XC_IPset_Click);
            // 
            // but_PalcoD_set
            // 
            this.but_PalcoD_set.Location = new System.Drawing.Point(104, 98);
            this.but_PalcoD_set.Name = "but_PalcoD_set";
            this.but_PalcoD_set.Size = new System.Drawing.Size(100, 25);
            this.but_PalcoD_set.TabIndex = 14;
            this.but_PalcoD_set.Text = "Set Palco-D";
            this.but_PalcoD_set.UseVisualStyleBackColor = true;
            this.but_PalcoD_set.Click += new System.EventHandler(this.but_XC_IPset_Click);
            // 
            // label_ExPort
            // 
            this.label_ExPort.Location = new System.Drawing.Point(8, 132);
            this.label_ExPort.Name = "label_ExPort";
            this.label_ExPort.Size = new System.Drawing.Size(240, 15);
            this.label_ExPort.Text = "Status :";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.comComboLimit);
            this.groupBox4.Controls.Add(this.butLimitSet);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.comComboLimit1);
            this.groupBox4.Controls.Add(this.butLimitTiltSet);
            this.groupBox4.Location = new System.Drawing.Point(528, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(220, 90);
            this.groupBox4.Text = "Limits";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 15);
            this.label6.Text = "Pan";
            // 
            // comComboLimit
            // 
            this.comComboLimit.Location = new System.Drawing.Point(60, 21);
            this.comComboLimit.Name = "comComboLimit";
            this.comComboLimit.Size = new System.Drawing.Size(70, 21);
            this.comComboLimit.TabIndex = 15;
            this.comComboLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comComboLimit.Items.AddRange(new object[] { "90", "150", "350" });
            // 
            // butLimitSet
            // 
            this.butLimitSet.Location = new System.Drawing.Point(140, 19);
            this.butLimitSet.Name = "butLimitSet";
            this.butLimitSet.Size = new System.Drawing.Size(70, 25);
            this.butLimitSet.TabIndex = 16;
            this.butLimitSet.Text = "Set";
            this.butLimitSet.UseVisualStyleBackColor = true;
            this.butLimitSet.Click += new System.EventHandler(this.butLimitSet_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 15);
            this.label8.Text = "Tilt";
            // 
            // comComboLimit1
            // 
            this.comComboLimit1.Location = new System.Drawing.Point(60, 51);
            this.comComboLimit1.Name = "comComboLimit1";
            this.comComboLimit1.Size = new System.Drawing.Size(70, 21);
            this.comComboLimit1.TabIndex = 17;
            this.comComboLimit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comComboLimit1.Items.AddRange(new object[] { "20", "25", "30", "35" });
            // 
            // butLimitTiltSet
            // 
            this.butLimitTiltSet.Location = new System.Drawing.Point(140, 49);
            this.butLimitTiltSet.Name = "butLimitTiltSet";
            this.butLimitTiltSet.Size = new System.Drawing.Size(70, 25);
            this.butLimitTiltSet.TabIndex = 18;
            this.butLimitTiltSet.Text = "Set";
            this.butLimitTiltSet.UseVisualStyleBackColor = true;
            this.butLimitTiltSet.Click += new System.EventHandler(this.butLimitTiltSet_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkPanRev);
            this.groupBox5.Controls.Add(this.butPanRevSet);
            this.groupBox5.Controls.Add(this.checkTiltRev);
            this.groupBox5.Controls.Add(this.butTiltRevSet);
            this.groupBox5.Controls.Add(this.checkPanTiltChange);
            this.groupBox5.Controls.Add(this.butPanTiltChangeSet);
            this.groupBox5.Location = new System.Drawing.Point(528, 100);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(220, 120);
            this.groupBox5.Text = "Reverse";
            // 
            // checkPanRev
            // 
            this.checkPanRev.Location = new System.Drawing.Point(8, 20);
            this.checkPanRev.Name = "checkPanRev";
            this.checkPanRev.Size = new System.Drawing.Size(125, 20);
            this.checkPanRev.TabIndex = 19;
            this.checkPanRev.Text = "Pan reverse";
            // 
            // butPanRevSet
            // 
            this.butPanRevSet.Location = new System.Drawing.Point(140, 18);
            this.butPanRevSet.Name = "butPanRevSet";
            this.butPanRevSet.Size = new System.Drawing.Size(70, 25);
            this.butPanRevSet.TabIndex = 20;
            this.butPanRevSet.Text = "Set";
            this.butPanRevSet.UseVisualStyleBackColor = true;
            this.butPanRevSet.Click += new System.EventHandler(this.butPanRevSet_Click);
            // 
            // checkTiltRev
            // 
            this.checkTiltRev.Location = new System.Drawing.Point(8, 50);
            this.checkTiltRev.Name = "checkTiltRev";
            this.checkTiltRev.Size = new System.Drawing.Size(125, 20);
            this.checkTiltRev.TabIndex = 21;
            this.checkTiltRev.Text = "Tilt reverse";
            // 
            // butTiltRevSet
            // 
            this.butTiltRevSet.Location = new System.Drawing.Point(140, 48);
            this.butTiltRevSet.Name = "butTiltRevSet";
            this.butTiltRevSet.Size = new System.Drawing.Size(70, 25);
            this.butTiltRevSet.TabIndex = 22;
            this.butTiltRevSet.Text = "Set";
            this.butTiltRevSet.UseVisualStyleBackColor = true;
            this.butTiltRevSet.Click += new System.EventHandler(this.butTiltRevSet_Click);
            // 
            // checkPanTiltChange
            // 
            this.checkPanTiltChange.Location = new System.Drawing.Point(8, 80);
            this.checkPanTiltChange.Name = "checkPanTiltChange";
            this.checkPanTiltChange.Size = new System.Drawing.Size(125, 20);
            this.checkPanTiltChange.TabIndex = 23;
            this.checkPanTiltChange.Text = "Pan/Tilt swap";
            // 
            // butPanTiltChangeSet
            // 
            this.butPanTiltChangeSet.Location = new System.Drawing.Point(140, 78);
            this.butPanTiltChangeSet.Name = "butPanTiltChangeSet";
            this.butPanTiltChangeSet.Size = new System.Drawing.Size(70, 25);
            this.butPanTiltChangeSet.TabIndex = 24;
            this.butPanTiltChangeSet.Text = "Set";
            this.butPanTiltChangeSet.UseVisualStyleBackColor = true;
            this.butPanTiltChangeSet.Click += new System.EventHandler(this.butPanTiltChangeSet_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(760, 12);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(55, 15);
            this.labelVersion.Text = "Version";
            // 
            // strVersion
            // 
            this.strVersion.Location = new System.Drawing.Point(820, 12);
            this.strVersion.Name = "strVersion";
            this.strVersion.Size = new System.Drawing.Size(120, 15);
            this.strVersion.Text = "-";
            // 
            // textUpdateFile
            // 
            this.textUpdateFile.Location = new System.Drawing.Point(760, 40);
            this.textUpdateFile.Name = "textUpdateFile";
            this.textUpdateFile.Size = new System.Drawing.Size(150, 20);
            this.textUpdateFile.TabIndex = 25;
            this.textUpdateFile.TextChanged += new System.EventHandler(this.textUpdateFile_TextChanged);
            // 
            // butFileSelect
            // 
            this.butFileSelect.Location = new System.Drawing.Point(915, 38);
            this.butFileSelect.Name = "butFileSelect";
            this.butFileSelect.Size = new System.Drawing.Size(70, 25);
            this.butFileSelect.TabIndex = 26;
            this.butFileSelect.Text = "File...";
            this.butFileSelect.UseVisualStyleBackColor = true;
            this.butFileSelect.Click += new System.EventHandler(this.butFileSelect_Click);
            // 
            // buttUpdate
            // 
            this.buttUpdate.Location = new System.Drawing.Point(760, 68);
            this.buttUpdate.Name = "buttUpdate";
            this.buttUpdate.Size = new System.Drawing.Size(100, 25);
            this.buttUpdate.TabIndex = 27;
            this.buttUpdate.Text = "Update";
            this.buttUpdate.UseVisualStyleBackColor = true;
            this.buttUpdate.Click += new System.EventHandler(this.buttUpdate_Click);
            // 
            // txtRxMsg
            // 
            this.txtRxMsg.Location = new System.Drawing.Point(6, 200);
            this.txtRxMsg.Name = "txtRxMsg";
            this.txtRxMsg.Size = new System.Drawing.Size(250, 20);
            this.txtRxMsg.TabIndex = 28;
            // 
            // txtTxMsg
            // 
            this.txtTxMsg.Location = new System.Drawing.Point(6, 225);
            this.txtTxMsg.Name = "txtTxMsg";
            this.txtTxMsg.Size = new System.Drawing.Size(250, 20);
            this.txtTxMsg.TabIndex = 29;
            // 
            // MousePanel
            // 
            this.MousePanel.Location = new System.Drawing.Point(10, 10);
            this.MousePanel.Name = "MousePanel";
            this.MousePanel.Size = new System.Drawing.Size(200, 200);
            this.MousePanel.TabIndex = 30;
            this.MousePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MousePanel_MouseDown);
            this.MousePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MousePanel_MouseMove);
            this.MousePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MousePanel_MouseUp);
            this.MousePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MousePanel_Paint);
            // 
            // checkSensor
            // 
            this.checkSensor.Location = new System.Drawing.Point(10, 220);
            this.checkSensor.Name = "checkSensor";
            this.checkSensor.Size = new System.Drawing.Size(150, 20);
            this.checkSensor.TabIndex = 31;
            this.checkSensor.Text = "Forced driving";
            this.checkSensor.CheckedChanged += new System.EventHandler(this.checkSensor_CheckedChanged_1);
            // 
            // butConnet
            // 
            this.butConnet.Location = new System.Drawing.Point(220, 10);
            this.butConnet.Name = "butConnet";
            this.butConnet.Size = new System.Drawing.Size(90, 25);
            this.butConnet.TabIndex = 32;
            this.butConnet.Text = "Connect";
            this.butConnet.UseVisualStyleBackColor = true;
            this.butConnet.Click += new System.EventHandler(this.butConnet_Click_1);
            // 
            // butHome
            // 
            this.butHome.Location = new System.Drawing.Point(220, 40);
            this.butHome.Name = "butHome";
            this.butHome.Size = new System.Drawing.Size(90, 25);
            this.butHome.TabIndex = 33;
            this.butHome.Text = "Home";
            this.butHome.UseVisualStyleBackColor = true;
            this.butHome.Click += new System.EventHandler(this.butHome_Click_1);
            // 
            // butReset
            // 
            this.butReset.Location = new System.Drawing.Point(220, 70);
            this.butReset.Name = "butReset";
            this.butReset.Size = new System.Drawing.Size(90, 25);
            this.butReset.TabIndex = 34;
            this.butReset.Text = "Reset";
            this.butReset.UseVisualStyleBackColor = true;
            this.butReset.Click += new System.EventHandler(this.butReset_Click);
            // 
            // TallyOn
            // 
            this.TallyOn.Location = new System.Drawing.Point(220, 110);
            this.TallyOn.Name = "TallyOn";
            this.TallyOn.Size = new System.Drawing.Size(90, 25);
            this.TallyOn.TabIndex = 35;
            this.TallyOn.Text = "Tally on";
            this.TallyOn.UseVisualStyleBackColor = true;
            this.TallyOn.Click += new System.EventHandler(this.TallyOn_Click_1);
            // 
            // TallyOff
            // 
            this.TallyOff.Location = new System.Drawing.Point(220, 140);
            this.TallyOff.Name = "TallyOff";
            this.TallyOff.Size = new System.Drawing.Size(90, 25);
            this.TallyOff.TabIndex = 36;
            this.TallyOff.Text = "Tally off";
            this.TallyOff.UseVisualStyleBackColor = true;
            this.TallyOff.Click += new System.EventHandler(this.TallyOff_Click_1);
            // 
            // picTally
            // 
            this.picTally.Location = new System.Drawing.Point(220, 175);
            this.picTally.Name = "picTally";
            this.picTally.Size = new System.Drawing.Size(48, 48);
            this.picTally.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.butPreset1);
            this.groupBox6.Controls.Add(this.butPreset2);
            this.groupBox6.Controls.Add(this.butPreset3);
            this.groupBox6.Controls.Add(this.butPreset4);
            this.groupBox6.Controls.Add(this.butPreset5);
            this.groupBox6.Controls.Add(this.butPreset6);
            this.groupBox6.Controls.Add(this.butPreset7);
            this.groupBox6.Controls.Add(this.butPreset8);
            this.groupBox6.Controls.Add(this.butPreset9);
            this.groupBox6.Controls.Add(this.but_Preset_Mode);
            this.groupBox6.Controls.Add(this.rPresetMode1);
            this.groupBox6.Controls.Add(this.rPresetMode2);
            this.groupBox6.Controls.Add(this.rPresetMode3);
            this.groupBox6.Controls.Add(this.rPresetMode4);
            this.groupBox6.Controls.Add(this.ck_XC_zoom);
            this.groupBox6.Controls.Add(this.ck_XC_focus);
            this.groupBox6.Location = new System.Drawing.Point(320, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(260, 240);
            this.groupBox6.Text = "Presets";
            // 
            // butPreset1
            // 
            this.butPreset1.Location = new System.Drawing.Point(10, 20);
            this.butPreset1.Name = "butPreset1";
            this.butPreset1.Size = new System.Drawing.Size(55, 30);
            this.butPreset1.TabIndex = 37;
            this.butPreset1.Text = "1";
            this.butPreset1.UseVisualStyleBackColor = true;
            this.butPreset1.Click += new System.EventHandler(this.butPreset1_Click_1);
            // 
            // butPreset2
            // 
            this.butPreset2.Location = new System.Drawing.Point(70, 20);
            this.butPreset2.Name = "butPreset2";
            this.butPreset2.Size = new System.Drawing.Size(55, 30);
            this.butPreset2.TabIndex = 38;
            this.butPreset2.Text = "2";
            this.butPreset2.UseVisualStyleBackColor = true;
            this.butPreset2.Click += new System.EventHandler(this.butPreset2_Click_1);
            // 
            // butPreset3
            // 
            this.butPreset3.Location = new System.Drawing.Point(130, 20);
            this.butPreset3.Name = "butPreset3";
            this.butPreset3.Size = new System.Drawing.Size(55, 30);
            this.butPreset3.TabIndex = 39;
            this.butPreset3.Text = "3";
            this.butPreset3.UseVisualStyleBackColor = true;
            this.butPreset3.Click += new System.EventHandler(this.butPreset3_Click_1);
            // 
            // butPreset4
            // 
            this.butPreset4.Location = new System.Drawing.Point(10, 55);
            this.butPreset4.Name = "butPreset4";
            this.butPreset4.Size = new System.Drawing.Size(55, 30);
            this.butPreset4.TabIndex = 40;
            this.butPreset4.Text = "4";
            this.butPreset4.UseVisualStyleBackColor = true;
            this.butPreset4.Click += new System.EventHandler(this.butPreset4_Click_1);
            // 
            // butPreset5
            // 
            this.butPreset5.Location = new System.Drawing.Point(70, 55);
            this.butPreset5.Name = "butPreset5";
            this.butPreset5.Size = new System.Drawing.Size(55, 30);
            this.butPreset5.TabIndex = 41;
            this.butPreset5.Text = "5";
            this.butPreset5.UseVisualStyleBackColor = true;
            this.butPreset5.Click += new System.EventHandler(this.butPreset5_Click_1);
            // 
            // butPreset6
            // 
            this.butPreset6.Location = new System.Drawing.Point(130, 55);
            this.butPreset6.Name = "butPreset6";
            this.butPreset6.Size = new System.Drawing.Size(55, 30);
            this.butPreset6.TabIndex = 42;
            this.butPreset6.Text = "6";
            this.butPreset6.UseVisualStyleBackColor = true;
            this.butPreset6.Click += new System.EventHandler(this.butPreset6_Click_1);
            // 
            // butPreset7
            // 
            this.butPreset7.Location = new System.Drawing.Point(10, 90);
            this.butPreset7.Name = "butPreset7";
            this.butPreset7.Size = new System.Drawing.Size(55, 30);
            this.butPreset7.TabIndex = 43;
            this.butPreset7.Text = "7";
            this.butPreset7.UseVisualStyleBackColor = true;
            this.butPreset7.Click += new System.EventHandler(this.butPreset7_Click_1);
            // 
            // butPreset8
            // 
            this.butPreset8.Location = new System.Drawing.Point(70, 90);
            this.butPreset8.Name = "butPreset8";
            this.butPreset8.Size = new System.Drawing.Size(55, 30);
            this.butPreset8.TabIndex = 44;
            this.butPreset8.Text = "8";
            this.butPreset8.UseVisualStyleBackColor = true;
            this.butPreset8.Click += new System.EventHandler(this.butPreset8_Click_1);
            // 
            // butPreset9
            // 
            this.butPreset9.Location = new System.Drawing.Point(130, 90);
            this.butPreset9.Name = "butPreset9";
            this.butPreset9.Size = new System.Drawing.Size(55, 30);
            this.butPreset9.TabIndex = 45;
            this.butPreset9.Text = "9";
            this.butPreset9.UseVisualStyleBackColor = true;
            this.butPreset9.Click += new System.EventHandler(this.butPreset9_Click_1);
            // 
            // but_Preset_Mode
            // 
            this.but_Preset_Mode.Location = new System.Drawing.Point(190, 20);
            this.but_Preset_Mode.Name = "but_Preset_Mode";
            this.but_Preset_Mode.Size = new System.Drawing.Size(60, 30);
            this.but_Preset_Mode.TabIndex = 46;
            this.but_Preset_Mode.Text = "MOVE";
            this.but_Preset_Mode.UseVisualStyleBackColor = true;
            this.but_Preset_Mode.Click += new System.EventHandler(this.but_Preset_Mode_Click_1);
            // 
            // rPresetMode1
            // 
            this.rPresetMode1.Location = new System.Drawing.Point(10, 130);
            this.rPresetMode1.Name = "rPresetMode1";
            this.rPresetMode1.Size = new System.Drawing.Size(75, 20);
            this.rPresetMode1.TabIndex = 47;
            this.rPresetMode1.Text = "Move";
            this.rPresetMode1.CheckedChanged += new System.EventHandler(this.rPresetMode1_CheckedChanged);
            // 
            // rPresetMode2
            // 
            this.rPresetMode2.Location = new System.Drawing.Point(90, 130);
            this.rPresetMode2.Name = "rPresetMode2";
            this.rPresetMode2.Size = new System.Drawing.Size(75, 20);
            this.rPresetMode2.TabIndex = 48;
            this.rPresetMode2.Text = "Save";
            this.rPresetMode2.CheckedChanged += new System.EventHandler(this.rPresetMode2_CheckedChanged);
            // 
            // rPresetMode3
            // 
            this.rPresetMode3.Location = new System.Drawing.Point(10, 155);
            this.rPresetMode3.Name = "rPresetMode3";
            this.rPresetMode3.Size = new System.Drawing.Size(75, 20);
            this.rPresetMode3.TabIndex = 49;
            this.rPresetMode3.Text = "Clear";
            this.rPresetMode3.CheckedChanged += new System.EventHandler(this.rPresetMode3_CheckedChanged);
            // 
            // rPresetMode4
            // 
            this.rPresetMode4.Location = new System.Drawing.Point(90, 155);
            this.rPresetMode4.Name = "rPresetMode4";
            this.rPresetMode4.Size = new System.Drawing.Size(75, 20);
            this.rPresetMode4.TabIndex = 50;
            this.rPresetMode4.Text = "Speed";
            this.rPresetMode4.CheckedChanged += new System.EventHandler(this.rPresetMode4_CheckedChanged);
            // 
            // ck_XC_zoom
            // 
            this.ck_XC_zoom.Location = new System.Drawing.Point(10, 185);
            this.ck_XC_zoom.Name = "ck_XC_zoom";
            this.ck_XC_zoom.Size = new System.Drawing.Size(75, 20);
            this.ck_XC_zoom.TabIndex = 51;
            this.ck_XC_zoom.Text = "Zoom";
            // 
            // ck_XC_focus
            // 
            this.ck_XC_focus.Location = new System.Drawing.Point(90, 185);
            this.ck_XC_focus.Name = "ck_XC_focus";
            this.ck_XC_focus.Size = new System.Drawing.Size(75, 20);
            this.ck_XC_focus.TabIndex = 52;
            this.ck_XC_focus.Text = "Focus";
            // 
            // butM_U
            // 
            this.butM_U.Location = new System.Drawing.Point(660, 10);
            this.butM_U.Name = "butM_U";
            this.butM_U.Size = new System.Drawing.Size(60, 25);
            this.butM_U.TabIndex = 53;
            this.butM_U.Text = "Up";
            this.butM_U.UseVisualStyleBackColor = true;
            this.butM_U.Click += new System.EventHandler(this.butM_U_Click_1);
            // 
            // butM_L
            // 
            this.butM_L.Location = new System.Drawing.Point(595, 40);
            this.butM_L.Name = "butM_L";
            this.butM_L.Size = new System.Drawing.Size(60, 25);
            this.butM_L.TabIndex = 54;
            this.butM_L.Text = "Left";
            this.butM_L.UseVisualStyleBackColor = true;
            this.butM_L.Click += new System.EventHandler(this.butM_L_Click_1);
            // 
            // butM_M
            // 
            this.butM_M.Location = new System.Drawing.Point(660, 40);
            this.butM_M.Name = "butM_M";
            this.butM_M.Size = new System.Drawing.Size(60, 25);
            this.butM_M.TabIndex = 55;
            this.butM_M.Text = "M";
            this.butM_M.UseVisualStyleBackColor = true;
            this.butM_M.Click += new System.EventHandler(this.butM_M_Click_1);
            // 
            // butM_R
            // 
            this.butM_R.Location = new System.Drawing.Point(725, 40);
            this.butM_R.Name = "butM_R";
            this.butM_R.Size = new System.Drawing.Size(60, 25);
            this.butM_R.TabIndex = 56;
            this.butM_R.Text = "Right";
            this.butM_R.UseVisualStyleBackColor = true;
            this.butM_R.Click += new System.EventHandler(this.butM_R_Click_1);
            // 
            // butM_D
            // 
            this.butM_D.Location = new System.Drawing.Point(660, 70);
            this.butM_D.Name = "butM_D";
            this.butM_D.Size = new System.Drawing.Size(60, 25);
            this.butM_D.TabIndex = 57;
            this.butM_D.Text = "Down";
            this.butM_D.UseVisualStyleBackColor = true;
            this.butM_D.Click += new System.EventHandler(this.butM_D_Click_1);
            // 
            // butM_E
            // 
            this.butM_E.Location = new System.Drawing.Point(595, 110);
            this.butM_E.Name = "butM_E";
            this.butM_E.Size = new System.Drawing.Size(60, 25);
            this.butM_E.TabIndex = 58;
            this.butM_E.Text = "E";
            this.butM_E.UseVisualStyleBackColor = true;
            this.butM_E.Click += new System.EventHandler(this.butM_E_Click_1);
            // 
            // butM_C
            // 
            this.butM_C.Location = new System.Drawing.Point(725, 110);
            this.butM_C.Name = "butM_C";
            this.butM_C.Size = new System.Drawing.Size(60, 25);
            this.butM_C.TabIndex = 59;
            this.butM_C.Text = "C";
            this.butM_C.UseVisualStyleBackColor = true;
            this.butM_C.Click += new System.EventHandler(this.butM_C_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(595, 150);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 25);
            this.button1.TabIndex = 60;
            this.button1.Text = "Tilt A";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(660, 150);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 25);
            this.button2.TabIndex = 61;
            this.button2.Text = "Tilt B";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(725, 150);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 25);
            this.button3.TabIndex = 62;
            this.button3.Text = "Floor";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.Text = "Zoom";
            // 
            // panel_ZOOM_Control
            // 
            this.panel_ZOOM_Control.Location = new System.Drawing.Point(10, 25);
            this.panel_ZOOM_Control.Name = "panel_ZOOM_Control";
            this.panel_ZOOM_Control.Size = new System.Drawing.Size(30, 140);
            this.panel_ZOOM_Control.TabIndex = 63;
            this.panel_ZOOM_Control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_ZOOM_Control_MouseDown);
            this.panel_ZOOM_Control.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_ZOOM_Control_MouseMove);
            this.panel_ZOOM_Control.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_ZOOM_Control_MouseUp);
            this.panel_ZOOM_Control.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ZOOM_Control_Paint);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(60, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 15);
            this.label7.Text = "Focus";
            // 
            // panel_FOCUS_Control
            // 
            this.panel_FOCUS_Control.Location = new System.Drawing.Point(60, 25);
            this.panel_FOCUS_Control.Name = "panel_FOCUS_Control";
            this.panel_FOCUS_Control.Size = new System.Drawing.Size(140, 30);
            this.panel_FOCUS_Control.TabIndex = 64;
            this.panel_FOCUS_Control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_FOCUS_Control_MouseDown);
            this.panel_FOCUS_Control.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_FOCUS_Control_MouseMove);
            this.panel_FOCUS_Control.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_FOCUS_Control_MouseUp);
            this.panel_FOCUS_Control.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_FOCUS_Control_Paint);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(60, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 15);
            this.label10.Text = "AE";
            // 
            // panel_AE_Control
            // 
            this.panel_AE_Control.Location = new System.Drawing.Point(60, 85);
            this.panel_AE_Control.Name = "panel_AE_Control";
            this.panel_AE_Control.Size = new System.Drawing.Size(140, 30);
            this.panel_AE_Control.TabIndex = 65;
            this.panel_AE_Control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_AE_Control_MouseDown);
            this.panel_AE_Control.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_AE_Control_MouseMove);
            this.panel_AE_Control.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_AE_Control_MouseUp);
            this.panel_AE_Control.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_AE_Control_Paint);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(60, 125);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 15);
            this.label16.Text = "WB R";
            // 
            // panel_WB_R_Control
            // 
            this.panel_WB_R_Control.Location = new System.Drawing.Point(60, 145);
            this.panel_WB_R_Control.Name = "panel_WB_R_Control";
            this.panel_WB_R_Control.Size = new System.Drawing.Size(140, 30);
            this.panel_WB_R_Control.TabIndex = 66;
            this.panel_WB_R_Control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_WB_R_Control_MouseDown);
            this.panel_WB_R_Control.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_WB_R_Control_MouseMove);
            this.panel_WB_R_Control.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_WB_R_Control_MouseUp);
            this.panel_WB_R_Control.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_WB_R_Control_Paint);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(60, 185);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 15);
            this.label17.Text = "WB B";
            // 
            // panel_WB_B_Control
            // 
            this.panel_WB_B_Control.Location = new System.Drawing.Point(60, 205);
            this.panel_WB_B_Control.Name = "panel_WB_B_Control";
            this.panel_WB_B_Control.Size = new System.Drawing.Size(140, 30);
            this.panel_WB_B_Control.TabIndex = 67;
            this.panel_WB_B_Control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_WB_B_Control_MouseDown);
            this.panel_WB_B_Control.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_WB_B_Control_MouseMove);
            this.panel_WB_B_Control.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_WB_B_Control_MouseUp);
            this.panel_WB_B_Control.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_WB_B_Control_Paint);
            // 
            // butFOCUS_AUTO
            // 
            this.butFOCUS_AUTO.Location = new System.Drawing.Point(220, 25);
            this.butFOCUS_AUTO.Name = "butFOCUS_AUTO";
            this.butFOCUS_AUTO.Size = new System.Drawing.Size(100, 25);
            this.butFOCUS_AUTO.TabIndex = 68;
            this.butFOCUS_AUTO.Text = "Focus auto";
            this.butFOCUS_AUTO.UseVisualStyleBackColor = true;
            this.butFOCUS_AUTO.Click += new System.EventHandler(this.butFOCUS_AUTO_Click);
            // 
            // butFOCUS_MANUAL
            // 
            this.butFOCUS_MANUAL.Location = new System.Drawing.Point(325, 25);
            this.butFOCUS_MANUAL.Name = "butFOCUS_MANUAL";
            this.butFOCUS_MANUAL.Size = new System.Drawing.Size(100, 25);
            this.butFOCUS_MANUAL.TabIndex = 69;
            this.butFOCUS_MANUAL.Text = "Focus manual";
            this.butFOCUS_MANUAL.UseVisualStyleBackColor = true;
            this.butFOCUS_MANUAL.Click += new System.EventHandler(this.butFOCUS_MANUAL_Click);
            // 
            // butFOCUS_OnShot
            // 
            this.butFOCUS_OnShot.Location = new System.Drawing.Point(430, 25);
            this.butFOCUS_OnShot.Name = "butFOCUS_OnShot";
            this.butFOCUS_OnShot.Size = new System.Drawing.Size(100, 25);
            this.butFOCUS_OnShot.TabIndex = 70;
            this.butFOCUS_OnShot.Text = "One push";
            this.butFOCUS_OnShot.UseVisualStyleBackColor = true;
            this.butFOCUS_OnShot.Click += new System.EventHandler(this.butFOCUS_OnShot_Click);
            // 
            // butAE_AUTO
            // 
            this.butAE_AUTO.Location = new System.Drawing.Point(220, 85);
            this.butAE_AUTO.Name = "butAE_AUTO";
            this.butAE_AUTO.Size = new System.Drawing.Size(100, 25);
            this.butAE_AUTO.TabIndex = 71;
            this.butAE_AUTO.Text = "AE auto";
            this.butAE_AUTO.UseVisualStyleBackColor = true;
            this.butAE_AUTO.Click += new System.EventHandler(this.butAE_AUTO_Click);
            // 
            // butAE_MANUAL
            // 
            this.butAE_MANUAL.Location = new System.Drawing.Point(325, 85);
            this.butAE_MANUAL.Name = "butAE_MANUAL";
            this.butAE_MANUAL.Size = new System.Drawing.Size(100, 25);
            this.butAE_MANUAL.TabIndex = 72;
            this.butAE_MANUAL.Text = "AE manual";
            this.butAE_MANUAL.UseVisualStyleBackColor = true;
            this.butAE_MANUAL.Click += new System.EventHandler(this.butAE_MANUAL_Click);
            // 
            // butWB_AUTO
            // 
            this.butWB_AUTO.Location = new System.Drawing.Point(220, 145);
            this.butWB_AUTO.Name = "butWB_AUTO";
            this.butWB_AUTO.Size = new System.Drawing.Size(100, 25);
            this.butWB_AUTO.TabIndex = 73;
            this.butWB_AUTO.Text = "WB auto";
            this.butWB_AUTO.UseVisualStyleBackColor = true;
            this.butWB_AUTO.Click += new System.EventHandler(this.butWB_AUTO_Click);
            // 
            // butWB_MANUAL
            // 
            this.butWB_MANUAL.Location = new System.Drawing.Point(325, 145);
            this.butWB_MANUAL.Name = "butWB_MANUAL";
            this.butWB_MANUAL.Size = new System.Drawing.Size(100, 25);
            this.butWB_MANUAL.TabIndex = 74;
            this.butWB_MANUAL.Text = "WB manual";
            this.butWB_MANUAL.UseVisualStyleBackColor = true;
            this.butWB_MANUAL.Click += new System.EventHandler(this.butWB_MANUAL_Click);
            // 
            // butAWB_HoldOn
            // 
            this.butAWB_HoldOn.Location = new System.Drawing.Point(220, 205);
            this.butAWB_HoldOn.Name = "butAWB_HoldOn";
            this.butAWB_HoldOn.Size = new System.Drawing.Size(100, 25);
            this.butAWB_HoldOn.TabIndex = 75;
            this.butAWB_HoldOn.Text = "AWB hold on";
            this.butAWB_HoldOn.UseVisualStyleBackColor = true;
            this.butAWB_HoldOn.Click += new System.EventHandler(this.butAWB_HoldOn_Click);
            // 
            // butAWB_HoldOff
            // 
            this.butAWB_HoldOff.Location = new System.Drawing.Point(325, 205);
            this.butAWB_HoldOff.Name = "butAWB_HoldOff";
            this.butAWB_HoldOff.Size = new System.Drawing.Size(100, 25);
            this.butAWB_HoldOff.TabIndex = 76;
            this.butAWB_HoldOff.Text = "AWB hold off";
            this.butAWB_HoldOff.UseVisualStyleBackColor = true;
            this.butAWB_HoldOff.Click += new System.EventHandler(this.butAWB_HoldOff_Click);
            // 
            // TallyOn1
            // 
            this.TallyOn1.Location = new System.Drawing.Point(560, 25);
            this.TallyOn1.Name = "TallyOn1";
            this.TallyOn1.Size = new System.Drawing.Size(90, 25);
            this.TallyOn1.TabIndex = 77;
            this.TallyOn1.Text = "Tally on";
            this.TallyOn1.UseVisualStyleBackColor = true;
            this.TallyOn1.Click += new System.EventHandler(this.TallyOn_Click);
            // 
            // TallyOff1
            // 
            this.TallyOff1.Location = new System.Drawing.Point(560, 55);
            this.TallyOff1.Name = "TallyOff1";
            this.TallyOff1.Size = new System.Drawing.Size(90, 25);
            this.TallyOff1.TabIndex = 78;
            this.TallyOff1.Text = "Tally off";
            this.TallyOff1.UseVisualStyleBackColor = true;
            this.TallyOff1.Click += new System.EventHandler(this.TallyOff_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.text_Zoom_VALUE);
            this.groupBox3.Controls.Add(this.butDirZoom);
            this.groupBox3.Controls.Add(this.butInq_Zoom);
            this.groupBox3.Controls.Add(this.text_Focus_XF605_VALUE);
            this.groupBox3.Controls.Add(this.butDir_Focus);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.butInq_Focus);
            this.groupBox3.Controls.Add(this.cb_AE_Shutter);
            this.groupBox3.Controls.Add(this.butDir_AE_Shutter);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.butInq_AE_S);
            this.groupBox3.Controls.Add(this.cb_AE_Level);
            this.groupBox3.Controls.Add(this.butDir_AE_Brightness);
            this.groupBox3.Controls.Add(this.LabAE_ISOGainLimitMax);
            this.groupBox3.Controls.Add(this.butInq_AE_B);
            this.groupBox3.Controls.Add(this.cb_AE_Gain);
            this.groupBox3.Controls.Add(this.butDir_AE_Gain);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.butInq_AE_G);
            this.groupBox3.Controls.Add(this.cb_AE_Diaphragm);
            this.groupBox3.Controls.Add(this.butDir_AE_IRIS);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.butInq_AE_I);
            this.groupBox3.Controls.Add(this.cb_WB_RGain);
            this.groupBox3.Controls.Add(this.butDir_WB_RGain);
            this.groupBox3.Controls.Add(this.butInq_WB_RG);
            this.groupBox3.Controls.Add(this.cb_WB_BGain);
            this.groupBox3.Controls.Add(this.butDir_WB_BGain);
            this.groupBox3.Controls.Add(this.butInq_WB_BG);
            this.groupBox3.Controls.Add(this.butDirZoomVisca);
            this.groupBox3.Controls.Add(this.butInq_Zoom_Visca);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.text_WBGain_VALUE);
            this.groupBox3.Controls.Add(this.butDir_WB_Gain);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.butInq_WB_G);
            this.groupBox3.Controls.Add(this.butInq_Tally);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(610, 265);
            this.groupBox3.Text = "Camera values";
            // 
            // text_Zoom_VALUE
            // 
            this.text_Zoom_VALUE.Location = new System.Drawing.Point(10, 18);
            this.text_Zoom_VALUE.Name = "text_Zoom_VALUE";
            this.text_Zoom_VALUE.Size = new System.Drawing.Size(90, 21);
            this.text_Zoom_VALUE.TabIndex = 79;
            // 
            // butDirZoom
            // 
            this.butDirZoom.Location = new System.Drawing.Point(105, 16);
            this.butDirZoom.Name = "butDirZoom";
            this.butDirZoom.Size = new System.Drawing.Size(90, 25);
            this.butDirZoom.TabIndex = 80;
            this.butDirZoom.Text = "Zoom";
            this.butDirZoom.UseVisualStyleBackColor = true;
            this.butDirZoom.Click += new System.EventHandler(this.butDirZoom_Click);
            // 
            // butInq_Zoom
            // 
            this.butInq_Zoom.Location = new System.Drawing.Point(295, 16);
            this.butInq_Zoom.Name = "butInq_Zoom";
            this.butInq_Zoom.Size = new System.Drawing.Size(30, 25);
            this.butInq_Zoom.TabIndex = 81;
            this.butInq_Zoom.Text = "?";
            this.butInq_Zoom.UseVisualStyleBackColor = true;
            this.butInq_Zoom.Click += new System.EventHandler(this.butInq_Zoom_Click);
            // 
            // text_Focus_XF605_VALUE
            // 
            this.text_Focus_XF605_VALUE.Location = new System.Drawing.Point(10, 48);
            this.text_Focus_XF605_VALUE.Name = "text_Focus_XF605_VALUE";
            this.text_Focus_XF605_VALUE.Size = new System.Drawing.Size(90, 21);
            this.text_Focus_XF605_VALUE.TabIndex = 82;
            // 
            // butDir_Focus
            // 
            this.butDir_Focus.Location = new System.Drawing.Point(105, 46);
            this.butDir_Focus.Name = "butDir_Focus";
            this.butDir_Focus.Size = new System.Drawing.Size(90, 25);
            this.butDir_Focus.TabIndex = 83;
            this.butDir_Focus.Text = "Focus";
            this.butDir_Focus.UseVisualStyleBackColor = true;
            this.butDir_Focus.Click += new System.EventHandler(this.butDir_Focus_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(200, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 15);
            this.label12.Text = "80~2000";
            // 
            // butInq_Focus
            // 
            this.butInq_Focus.Location = new System.Drawing.Point(295, 46);
            this.butInq_Focus.Name = "butInq_Focus";
            this.butInq_Focus.Size = new System.Drawing.Size(30, 25);
            this.butInq_Focus.TabIndex = 84;
            this.butInq_Focus.Text = "?";
            this.butInq_Focus.UseVisualStyleBackColor = true;
            this.butInq_Focus.Click += new System.EventHandler(this.butInq_Focus_Click);
            // 
            // cb_AE_Shutter
            // 
            this.cb_AE_Shutter.Location = new System.Drawing.Point(10, 78);
            this.cb_AE_Shutter.Name = "cb_AE_Shutter";
            this.cb_AE_Shutter.Size = new System.Drawing.Size(90, 21);
            this.cb_AE_Shutter.TabIndex = 85;
            this.cb_AE_Shutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AE_Shutter.Items.AddRange(new object[] { "1/4", "1/8", "1/15", "1/30", "1/60", "1/100", "1/125", "1/250", "1/500", "1/1000", "1/2000" });
            // 
            // butDir_AE_Shutter
            // 
            this.butDir_AE_Shutter.Location = new System.Drawing.Point(105, 76);
            this.butDir_AE_Shutter.Name = "butDir_AE_Shutter";
            this.butDir_AE_Shutter.Size = new System.Drawing.Size(90, 25);
            this.butDir_AE_Shutter.TabIndex = 86;
            this.butDir_AE_Shutter.Text = "Shutter";
            this.butDir_AE_Shutter.UseVisualStyleBackColor = true;
            this.butDir_AE_Shutter.Click += new System.EventHandler(this.butDir_AE_Shutter_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(200, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 15);
            this.label11.Text = "1/4~1/2000";
            // 
            // butInq_AE_S
            // 
            this.butInq_AE_S.Location = new System.Drawing.Point(295, 76);
            this.butInq_AE_S.Name = "butInq_AE_S";
            this.butInq_AE_S.Size = new System.Drawing.Size(30, 25);
            this.butInq_AE_S.TabIndex = 87;
            this.butInq_AE_S.Text = "?";
            this.butInq_AE_S.UseVisualStyleBackColor = true;
            this.butInq_AE_S.Click += new System.EventHandler(this.butInq_AE_S_Click);
            // 
            // cb_AE_Level
            // 
            this.cb_AE_Level.Location = new System.Drawing.Point(10, 108);
            this.cb_AE_Level.Name = "cb_AE_Level";
            this.cb_AE_Level.Size = new System.Drawing.Size(90, 21);
            this.cb_AE_Level.TabIndex = 88;
            this.cb_AE_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AE_Level.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            // 
            // butDir_AE_Brightness
            // 
            this.butDir_AE_Brightness.Location = new System.Drawing.Point(105, 106);
            this.butDir_AE_Brightness.Name = "butDir_AE_Brightness";
            this.butDir_AE_Brightness.Size = new System.Drawing.Size(90, 25);
            this.butDir_AE_Brightness.TabIndex = 89;
            this.butDir_AE_Brightness.Text = "Brightness";
            this.butDir_AE_Brightness.UseVisualStyleBackColor = true;
            this.butDir_AE_Brightness.Click += new System.EventHandler(this.butDir_AE_Brightness_Click);
            // 
            // LabAE_ISOGainLimitMax
            // 
            this.LabAE_ISOGainLimitMax.Location = new System.Drawing.Point(200, 111);
            this.LabAE_ISOGainLimitMax.Name = "LabAE_ISOGainLimitMax";
            this.LabAE_ISOGainLimitMax.Size = new System.Drawing.Size(90, 15);
            this.LabAE_ISOGainLimitMax.Text = "Limit";
            // 
            // butInq_AE_B
            // 
            this.butInq_AE_B.Location = new System.Drawing.Point(295, 106);
            this.butInq_AE_B.Name = "butInq_AE_B";
            this.butInq_AE_B.Size = new System.Drawing.Size(30, 25);
            this.butInq_AE_B.TabIndex = 90;
            this.butInq_AE_B.Text = "?";
            this.butInq_AE_B.UseVisualStyleBackColor = true;
            this.butInq_AE_B.Click += new System.EventHandler(this.butInq_AE_B_Click);
            // 
            // cb_AE_Gain
            // 
            this.cb_AE_Gain.Location = new System.Drawing.Point(10, 138);
            this.cb_AE_Gain.Name = "cb_AE_Gain";
            this.cb_AE_Gain.Size = new System.Drawing.Size(90, 21);
            this.cb_AE_Gain.TabIndex = 91;
            this.cb_AE_Gain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AE_Gain.Items.AddRange(new object[] { "-6dB", "-3dB", "0dB", "3dB", "6dB", "9dB", "12dB", "15dB", "18dB", "21dB" });
            // 
            // butDir_AE_Gain
            // 
            this.butDir_AE_Gain.Location = new System.Drawing.Point(105, 136);
            this.butDir_AE_Gain.Name = "butDir_AE_Gain";
            this.butDir_AE_Gain.Size = new System.Drawing.Size(90, 25);
            this.butDir_AE_Gain.TabIndex = 92;
            this.butDir_AE_Gain.Text = "Gain";
            this.butDir_AE_Gain.UseVisualStyleBackColor = true;
            this.butDir_AE_Gain.Click += new System.EventHandler(this.butDir_AE_Gain_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(200, 141);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 15);
            this.label14.Text = "-6~21";
            // 
            // butInq_AE_G
            // 
            this.butInq_AE_G.Location = new System.Drawing.Point(295, 136);
            this.butInq_AE_G.Name = "butInq_AE_G";
            this.butInq_AE_G.Size = new System.Drawing.Size(30, 25);
            this.butInq_AE_G.TabIndex = 93;
            this.butInq_AE_G.Text = "?";
            this.butInq_AE_G.UseVisualStyleBackColor = true;
            this.butInq_AE_G.Click += new System.EventHandler(this.butInq_AE_G_Click);
            // 
            // cb_AE_Diaphragm
            // 
            this.cb_AE_Diaphragm.Location = new System.Drawing.Point(10, 168);
            this.cb_AE_Diaphragm.Name = "cb_AE_Diaphragm";
            this.cb_AE_Diaphragm.Size = new System.Drawing.Size(90, 21);
            this.cb_AE_Diaphragm.TabIndex = 94;
            this.cb_AE_Diaphragm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AE_Diaphragm.Items.AddRange(new object[] { "F20", "F16", "F14", "F11", "F9.6", "F8", "F6.8", "F5.6", "F4.8", "F4", "F3.4", "F2.8", "F2.4", "F2", "F1.9" });
            // 
            // butDir_AE_IRIS
            // 
            this.butDir_AE_IRIS.Location = new System.Drawing.Point(105, 166);
            this.butDir_AE_IRIS.Name = "butDir_AE_IRIS";
            this.butDir_AE_IRIS.Size = new System.Drawing.Size(90, 25);
            this.butDir_AE_IRIS.TabIndex = 95;
            this.butDir_AE_IRIS.Text = "Iris";
            this.butDir_AE_IRIS.UseVisualStyleBackColor = true;
            this.butDir_AE_IRIS.Click += new System.EventHandler(this.butDir_AE_IRIS_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(200, 171);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 15);
            this.label15.Text = "F20~F1.9";
            // 
            // butInq_AE_I
            // 
            this.butInq_AE_I.Location = new System.Drawing.Point(295, 166);
            this.butInq_AE_I.Name = "butInq_AE_I";
            this.butInq_AE_I.Size = new System.Drawing.Size(30, 25);
            this.butInq_AE_I.TabIndex = 96;
            this.butInq_AE_I.Text = "?";
            this.butInq_AE_I.UseVisualStyleBackColor = true;
            this.butInq_AE_I.Click += new System.EventHandler(this.butInq_AE_I_Click);
            // 
            // cb_WB_RGain
            // 
            this.cb_WB_RGain.Location = new System.Drawing.Point(10, 198);
            this.cb_WB_RGain.Name = "cb_WB_RGain";
            this.cb_WB_RGain.Size = new System.Drawing.Size(90, 21);
            this.cb_WB_RGain.TabIndex = 97;
            this.cb_WB_RGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_WB_RGain.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60", "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72", "73", "74", "75", "76", "77", "78", "79", "80", "81", "82", "83", "84", "85", "86", "87", "88", "89", "90", "91", "92", "93", "94", "95", "96", "97", "98", "99", "100" });
            // 
            // butDir_WB_RGain
            // 
            this.butDir_WB_RGain.Location = new System.Drawing.Point(105, 196);
            this.butDir_WB_RGain.Name = "butDir_WB_RGain";
            this.butDir_WB_RGain.Size = new System.Drawing.Size(90, 25);
            this.butDir_WB_RGain.TabIndex = 98;
            this.butDir_WB_RGain.Text = "R gain";
            this.butDir_WB_RGain.UseVisualStyleBackColor = true;
            this.butDir_WB_RGain.Click += new System.EventHandler(this.butDir_WB_RGain_Click);
            // 
            // butInq_WB_RG
            // 
            this.butInq_WB_RG.Location = new System.Drawing.Point(295, 196);
            this.butInq_WB_RG.Name = "butInq_WB_RG";
            this.butInq_WB_RG.Size = new System.Drawing.Size(30, 25);
            this.butInq_WB_RG.TabIndex = 99;
            this.butInq_WB_RG.Text = "?";
            this.butInq_WB_RG.UseVisualStyleBackColor = true;
            this.butInq_WB_RG.Click += new System.EventHandler(this.butInq_WB_RG_Click);
            // 
            // cb_WB_BGain
            // 
            this.cb_WB_BGain.Location = new System.Drawing.Point(10, 228);
            this.cb_WB_BGain.Name = "cb_WB_BGain";
            this.cb_WB_BGain.Size = new System.Drawing.Size(90, 21);
            this.cb_WB_BGain.TabIndex = 100;
            this.cb_WB_BGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_WB_BGain.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60", "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72", "73", "74", "75", "76", "77", "78", "79", "80", "81", "82", "83", "84", "85", "86", "87", "88", "89", "90", "91", "92", "93", "94", "95", "96", "97", "98", "99", "100" });
            // 
            // butDir_WB_BGain
            // 
            this.butDir_WB_BGain.Location = new System.Drawing.Point(105, 226);
            this.butDir_WB_BGain.Name = "butDir_WB_BGain";
            this.butDir_WB_BGain.Size = new System.Drawing.Size(90, 25);
            this.butDir_WB_BGain.TabIndex = 101;
            this.butDir_WB_BGain.Text = "B gain";
            this.butDir_WB_BGain.UseVisualStyleBackColor = true;
            this.butDir_WB_BGain.Click += new System.EventHandler(this.butDir_WB_BGain_Click);
            // 
            // butInq_WB_BG
            // 
            this.butInq_WB_BG.Location = new System.Drawing.Point(295, 226);
            this.butInq_WB_BG.Name = "butInq_WB_BG";
            this.butInq_WB_BG.Size = new System.Drawing.Size(30, 25);
            this.butInq_WB_BG.TabIndex = 102;
            this.butInq_WB_BG.Text = "?";
            this.butInq_WB_BG.UseVisualStyleBackColor = true;
            this.butInq_WB_BG.Click += new System.EventHandler(this.butInq_WB_BG_Click);
            // 
            // butDirZoomVisca
            // 
            this.butDirZoomVisca.Location = new System.Drawing.Point(200, 16);
            this.butDirZoomVisca.Name = "butDirZoomVisca";
            this.butDirZoomVisca.Size = new System.Drawing.Size(90, 25);
            this.butDirZoomVisca.TabIndex = 103;
            this.butDirZoomVisca.Text = "Zoom VISCA";
            this.butDirZoomVisca.UseVisualStyleBackColor = true;
            this.butDirZoomVisca.Click += new System.EventHandler(this.butDirZoomVisca_Click);
            // 
            // butInq_Zoom_Visca
            // 
            this.butInq_Zoom_Visca.Location = new System.Drawing.Point(330, 16);
            this.butInq_Zoom_Visca.Name = "butInq_Zoom_Visca";
            this.butInq_Zoom_Visca.Size = new System.Drawing.Size(60, 25);
            this.butInq_Zoom_Visca.TabIndex = 104;
            this.butInq_Zoom_Visca.Text = "Zoom ?";
            this.butInq_Zoom_Visca.UseVisualStyleBackColor = true;
            this.butInq_Zoom_Visca.Click += new System.EventHandler(this.butInq_Zoom_Visca_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(400, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 15);
            this.label9.Text = "WB Kelvin";
            // 
            // text_WBGain_VALUE
            // 
            this.text_WBGain_VALUE.Location = new System.Drawing.Point(400, 48);
            this.text_WBGain_VALUE.Name = "text_WBGain_VALUE";
            this.text_WBGain_VALUE.Size = new System.Drawing.Size(90, 20);
            this.text_WBGain_VALUE.TabIndex = 105;
            // 
            // butDir_WB_Gain
            // 
            this.butDir_WB_Gain.Location = new System.Drawing.Point(495, 46);
            this.butDir_WB_Gain.Name = "butDir_WB_Gain";
            this.butDir_WB_Gain.Size = new System.Drawing.Size(90, 25);
            this.butDir_WB_Gain.TabIndex = 106;
            this.butDir_WB_Gain.Text = "WB Kelvin";
            this.butDir_WB_Gain.UseVisualStyleBackColor = true;
            this.butDir_WB_Gain.Click += new System.EventHandler(this.butDir_WB_Gain_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(400, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 15);
            this.label13.Text = "2000~15000";
            // 
            // butInq_WB_G
            // 
            this.butInq_WB_G.Location = new System.Drawing.Point(555, 76);
            this.butInq_WB_G.Name = "butInq_WB_G";
            this.butInq_WB_G.Size = new System.Drawing.Size(30, 25);
            this.butInq_WB_G.TabIndex = 107;
            this.butInq_WB_G.Text = "?";
            this.butInq_WB_G.UseVisualStyleBackColor = true;
            this.butInq_WB_G.Click += new System.EventHandler(this.butInq_WB_G_Click);
            // 
            // butInq_Tally
            // 
            this.butInq_Tally.Location = new System.Drawing.Point(400, 106);
            this.butInq_Tally.Name = "butInq_Tally";
            this.butInq_Tally.Size = new System.Drawing.Size(90, 25);
            this.butInq_Tally.TabIndex = 108;
            this.butInq_Tally.Text = "Tally ?";
            this.butInq_Tally.UseVisualStyleBackColor = true;
            this.butInq_Tally.Click += new System.EventHandler(this.butInq_Tally_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(400, 140);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(450, 140);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 40);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(630, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 15);
            this.label18.Text = "Pan / Tilt (degrees)";
            // 
            // tGetPanAngle
            // 
            this.tGetPanAngle.Location = new System.Drawing.Point(630, 25);
            this.tGetPanAngle.Name = "tGetPanAngle";
            this.tGetPanAngle.Size = new System.Drawing.Size(70, 20);
            this.tGetPanAngle.TabIndex = 109;
            // 
            // tGetTiltAngle
            // 
            this.tGetTiltAngle.Location = new System.Drawing.Point(705, 25);
            this.tGetTiltAngle.Name = "tGetTiltAngle";
            this.tGetTiltAngle.Size = new System.Drawing.Size(70, 20);
            this.tGetTiltAngle.TabIndex = 110;
            // 
            // butDir_PanTilt
            // 
            this.butDir_PanTilt.Location = new System.Drawing.Point(780, 23);
            this.butDir_PanTilt.Name = "butDir_PanTilt";
            this.butDir_PanTilt.Size = new System.Drawing.Size(90, 25);
            this.butDir_PanTilt.TabIndex = 111;
            this.butDir_PanTilt.Text = "Absolute";
            this.butDir_PanTilt.UseVisualStyleBackColor = true;
            this.butDir_PanTilt.Click += new System.EventHandler(this.butDir_PanTilt_Click);
            // 
            // butInq_PanTilt
            // 
            this.butInq_PanTilt.Location = new System.Drawing.Point(875, 23);
            this.butInq_PanTilt.Name = "butInq_PanTilt";
            this.butInq_PanTilt.Size = new System.Drawing.Size(30, 25);
            this.butInq_PanTilt.TabIndex = 112;
            this.butInq_PanTilt.Text = "?";
            this.butInq_PanTilt.UseVisualStyleBackColor = true;
            this.butInq_PanTilt.Click += new System.EventHandler(this.butInq_PanTilt_Click);
            // 
            // textRel_Pan
            // 
            this.textRel_Pan.Location = new System.Drawing.Point(630, 55);
            this.textRel_Pan.Name = "textRel_Pan";
            this.textRel_Pan.Size = new System.Drawing.Size(70, 20);
            this.textRel_Pan.TabIndex = 113;
            this.textRel_Pan.Text = "0";
            // 
            // textRel_Tilt
            // 
            this.textRel_Tilt.Location = new System.Drawing.Point(705, 55);
            this.textRel_Tilt.Name = "textRel_Tilt";
            this.textRel_Tilt.Size = new System.Drawing.Size(70, 20);
            this.textRel_Tilt.TabIndex = 114;
            this.textRel_Tilt.Text = "0";
            // 
            // butSetDegreeRelative
            // 
            this.butSetDegreeRelative.Location = new System.Drawing.Point(780, 53);
            this.butSetDegreeRelative.Name = "butSetDegreeRelative";
            this.butSetDegreeRelative.Size = new System.Drawing.Size(90, 25);
            this.butSetDegreeRelative.TabIndex = 115;
            this.butSetDegreeRelative.Text = "Relative";
            this.butSetDegreeRelative.UseVisualStyleBackColor = true;
            this.butSetDegreeRelative.Click += new System.EventHandler(this.butSetDegreeRelative_Click);
            // 
            // picPan1
            // 
            this.picPan1.Location = new System.Drawing.Point(630, 90);
            this.picPan1.Name = "picPan1";
            this.picPan1.Size = new System.Drawing.Size(100, 100);
            this.picPan1.Image = global::VbotFinder.Properties.Resources.Pan;
            // 
            // picTilt1
            // 
            this.picTilt1.Location = new System.Drawing.Point(740, 90);
            this.picTilt1.Name = "picTilt1";
            this.picTilt1.Size = new System.Drawing.Size(100, 100);
            this.picTilt1.Image = global::VbotFinder.Properties.Resources.Tilt;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 15);
            this.label20.Text = "Servo torque";
            // 
            // checkServoTorqueAutoCheck
            // 
            this.checkServoTorqueAutoCheck.Location = new System.Drawing.Point(10, 35);
            this.checkServoTorqueAutoCheck.Name = "checkServoTorqueAutoCheck";
            this.checkServoTorqueAutoCheck.Size = new System.Drawing.Size(150, 20);
            this.checkServoTorqueAutoCheck.TabIndex = 116;
            this.checkServoTorqueAutoCheck.Text = "Torque auto check";
            // 
            // butcheckServoTorqueAutoCheck
            // 
            this.butcheckServoTorqueAutoCheck.Location = new System.Drawing.Point(165, 32);
            this.butcheckServoTorqueAutoCheck.Name = "butcheckServoTorqueAutoCheck";
            this.butcheckServoTorqueAutoCheck.Size = new System.Drawing.Size(80, 25);
            this.butcheckServoTorqueAutoCheck.TabIndex = 117;
            this.butcheckServoTorqueAutoCheck.Text = "Apply";
            this.butcheckServoTorqueAutoCheck.UseVisualStyleBackColor = true;
            this.butcheckServoTorqueAutoCheck.Click += new System.EventHandler(this.butcheckServoTorqueAutoCheck_Click);
            // 
            // textServoTorque
            // 
            this.textServoTorque.Location = new System.Drawing.Point(10, 65);
            this.textServoTorque.Name = "textServoTorque";
            this.textServoTorque.Size = new System.Drawing.Size(80, 20);
            this.textServoTorque.TabIndex = 118;
            this.textServoTorque.Text = "500";
            // 
            // butServoTorqueSet
            // 
            this.butServoTorqueSet.Location = new System.Drawing.Point(95, 62);
            this.butServoTorqueSet.Name = "butServoTorqueSet";
            this.butServoTorqueSet.Size = new System.Drawing.Size(90, 25);
            this.butServoTorqueSet.TabIndex = 119;
            this.butServoTorqueSet.Text = "Set torque";
            this.butServoTorqueSet.UseVisualStyleBackColor = true;
            this.butServoTorqueSet.Click += new System.EventHandler(this.butServoTorqueSet_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkQC);
            this.groupBox7.Controls.Add(this.butQC);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.Sel_Mac);
            this.groupBox7.Controls.Add(this.textMacsetEdit);
            this.groupBox7.Controls.Add(this.butMacPrev);
            this.groupBox7.Controls.Add(this.butMacNext);
            this.groupBox7.Controls.Add(this.butMacSet);
            this.groupBox7.Controls.Add(this.textHWVerEdit);
            this.groupBox7.Controls.Add(this.butExInit);
            this.groupBox7.Controls.Add(this.butFAC);
            this.groupBox7.Location = new System.Drawing.Point(270, 5);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(340, 140);
            this.groupBox7.Text = "Maintenance";
            // 
            // checkQC
            // 
            this.checkQC.Location = new System.Drawing.Point(10, 20);
            this.checkQC.Name = "checkQC";
            this.checkQC.Size = new System.Drawing.Size(60, 20);
            this.checkQC.TabIndex = 120;
            this.checkQC.Text = "QC";
            // 
            // butQC
            // 
            this.butQC.Location = new System.Drawing.Point(75, 17);
            this.butQC.Name = "butQC";
            this.butQC.Size = new System.Drawing.Size(70, 25);
            this.butQC.TabIndex = 121;
            this.butQC.Text = "QC";
            this.butQC.UseVisualStyleBackColor = true;
            this.butQC.Click += new System.EventHandler(this.butQC_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 15);
            this.label19.Text = "MAC";
            // 
            // Sel_Mac
            // 
            this.Sel_Mac.Location = new System.Drawing.Point(60, 50);
            this.Sel_Mac.Name = "Sel_Mac";
            this.Sel_Mac.Size = new System.Drawing.Size(150, 15);
            this.Sel_Mac.Text = "";
            // 
            // textMacsetEdit
            // 
            this.textMacsetEdit.Location = new System.Drawing.Point(10, 75);
            this.textMacsetEdit.Name = "textMacsetEdit";
            this.textMacsetEdit.Size = new System.Drawing.Size(150, 20);
            this.textMacsetEdit.TabIndex = 122;
            // 
            // butMacPrev
            // 
            this.butMacPrev.Location = new System.Drawing.Point(165, 72);
            this.butMacPrev.Name = "butMacPrev";
            this.butMacPrev.Size = new System.Drawing.Size(50, 25);
            this.butMacPrev.TabIndex = 123;
            this.butMacPrev.Text = "Prev";
            this.butMacPrev.UseVisualStyleBackColor = true;
            this.butMacPrev.Click += new System.EventHandler(this.butMacPrev_Click);
            // 
            // butMacNext
            // 
            this.butMacNext.Location = new System.Drawing.Point(220, 72);
            this.butMacNext.Name = "butMacNext";
            this.butMacNext.Size = new System.Drawing.Size(50, 25);
            this.butMacNext.TabIndex = 124;
            this.butMacNext.Text = "Next";
            this.butMacNext.UseVisualStyleBackColor = true;
            this.butMacNext.Click += new System.EventHandler(this.butMacNext_Click);
            // 
            // butMacSet
            // 
            this.butMacSet.Location = new System.Drawing.Point(275, 72);
            this.butMacSet.Name = "butMacSet";
            this.butMacSet.Size = new System.Drawing.Size(55, 25);
            this.butMacSet.TabIndex = 125;
            this.butMacSet.Text = "Set";
            this.butMacSet.UseVisualStyleBackColor = true;
            this.butMacSet.Click += new System.EventHandler(this.butMacSet_Click);
            // 
            // textHWVerEdit
            // 
            this.textHWVerEdit.Location = new System.Drawing.Point(10, 105);
            this.textHWVerEdit.Name = "textHWVerEdit";
            this.textHWVerEdit.Size = new System.Drawing.Size(60, 20);
            this.textHWVerEdit.TabIndex = 126;
            // 
            // butExInit
            // 
            this.butExInit.Location = new System.Drawing.Point(80, 102);
            this.butExInit.Name = "butExInit";
            this.butExInit.Size = new System.Drawing.Size(70, 25);
            this.butExInit.TabIndex = 127;
            this.butExInit.Text = "Ex init";
            this.butExInit.UseVisualStyleBackColor = true;
            this.butExInit.Click += new System.EventHandler(this.butExInit_Click);
            // 
            // butFAC
            // 
            this.butFAC.Location = new System.Drawing.Point(155, 102);
            this.butFAC.Name = "butFAC";
            this.butFAC.Size = new System.Drawing.Size(60, 25);
            this.butFAC.TabIndex = 128;
            this.butFAC.Text = "FAC";
            this.butFAC.UseVisualStyleBackColor = true;
            this.butFAC.Click += new System.EventHandler(this.butFAC_Click);
            // 
            // textSony_IP
            // 
            this.textSony_IP.Location = new System.Drawing.Point(630, 10);
            this.textSony_IP.Name = "textSony_IP";
            this.textSony_IP.Size = new System.Drawing.Size(120, 20);
            this.textSony_IP.TabIndex = 129;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(630, 35);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 25);
            this.button6.TabIndex = 130;
            this.button6.Text = "Search";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(725, 35);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(90, 25);
            this.button8.TabIndex = 131;
            this.button8.Text = "Set IP";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(630, 65);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 25);
            this.button4.TabIndex = 132;
            this.button4.Text = "Inquiry 1";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(725, 65);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 25);
            this.button5.TabIndex = 133;
            this.button5.Text = "Inquiry 2";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(820, 65);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(90, 25);
            this.button11.TabIndex = 134;
            this.button11.Text = "Inquiry 3";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(630, 95);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(90, 25);
            this.button9.TabIndex = 135;
            this.button9.Text = "Button 9";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(725, 95);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(90, 25);
            this.button10.TabIndex = 136;
            this.button10.Text = "Button 10";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // HOST
            // 
            this.HOST.HeaderText = "HOST";
            this.HOST.Name = "HOST";
            this.HOST.ReadOnly = true;
            // 
            // IP
            // 
            this.IP.HeaderText = "IP";
            this.IP.Name = "IP";
            this.IP.ReadOnly = true;
            // 
            // MAC
            // 
            this.MAC.HeaderText = "MAC";
            this.MAC.Name = "MAC";
            this.MAC.ReadOnly = true;
            // 
            // DHCP
            // 
            this.DHCP.HeaderText = "DHCP";
            this.DHCP.Name = "DHCP";
            this.DHCP.ReadOnly = true;
            // 
            // xcIP
            // 
            this.xcIP.HeaderText = "xcIP";
            this.xcIP.Name = "xcIP";
            this.xcIP.ReadOnly = true;
            // 
            // xcPort
            // 
            this.xcPort.HeaderText = "xcPort";
            this.xcPort.Name = "xcPort";
            this.xcPort.ReadOnly = true;
            // 
            // xcActive
            // 
            this.xcActive.HeaderText = "xcActive";
            this.xcActive.Name = "xcActive";
            this.xcActive.ReadOnly = true;
            // 
            // VBOTVer
            // 
            this.VBOTVer.HeaderText = "VBOTVer";
            this.VBOTVer.Name = "VBOTVer";
            this.VBOTVer.ReadOnly = true;
            // 
            // Pan_Limit
            // 
            this.Pan_Limit.HeaderText = "Pan Limit";
            this.Pan_Limit.Name = "Pan_Limit";
            this.Pan_Limit.ReadOnly = true;
            // 
            // Tilt_Limit
            // 
            this.Tilt_Limit.HeaderText = "Tilt Limit";
            this.Tilt_Limit.Name = "Tilt_Limit";
            this.Tilt_Limit.ReadOnly = true;
            // 
            // Pan_rev
            // 
            this.Pan_rev.HeaderText = "Pan rev";
            this.Pan_rev.Name = "Pan_rev";
            this.Pan_rev.ReadOnly = true;
            // 
            // TILT_Rev
            // 
            this.TILT_Rev.HeaderText = "Tilt rev";
            this.TILT_Rev.Name = "TILT_Rev";
            this.TILT_Rev.ReadOnly = true;
            // 
            // Pan_Tilt_Change
            // 
            this.Pan_Tilt_Change.HeaderText = "Pan/Tilt change";
            this.Pan_Tilt_Change.Name = "Pan_Tilt_Change";
            this.Pan_Tilt_Change.ReadOnly = true;
            // 
            // web
            // 
            this.web.HeaderText = "web";
            this.web.Name = "web";
            this.web.ReadOnly = true;
            this.web.Text = "web";
            this.web.UseColumnTextForButtonValue = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer_UpDownCommand_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 540);
            this.Controls.Add(this.tabTest);
            this.Controls.Add(this.Find);
            this.Controls.Add(this.cbNetworkSel);
            this.Controls.Add(this.butLocalIP_update);
            this.Controls.Add(this.progress_Wait);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabTest.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
