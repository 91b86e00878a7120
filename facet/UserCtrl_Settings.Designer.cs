using System;
using System.Windows.Forms;

namespace facet
{
    public partial class UserCtrl_Settings : UserControl
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Basic = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_User = new System.Windows.Forms.TextBox();
            this.txt_Passwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDownLogNum = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.login_Status = new System.Windows.Forms.Label();
            this.btn_UpdateBasic = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_HTTPport = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.num_Port = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_IPaddr = new System.Windows.Forms.TextBox();
            this.tabPage_dashboard = new System.Windows.Forms.TabPage();
            this.btn_SaveDashboard = new System.Windows.Forms.Button();
            this.gb_dspAlert = new System.Windows.Forms.GroupBox();
            this.dspOnAlert_Mask = new System.Windows.Forms.CheckBox();
            this.dspOnAlert_Temp = new System.Windows.Forms.CheckBox();
            this.dspOnAlert_Face = new System.Windows.Forms.CheckBox();
            this.gb_dspRecog = new System.Windows.Forms.GroupBox();
            this.dspOnRecog_Group = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Gate = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Mask = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Temp = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_UserName = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Date = new System.Windows.Forms.CheckBox();
            this.tabPage_upFirm = new System.Windows.Forms.TabPage();
            this.progressBar_upGrade = new System.Windows.Forms.ProgressBar();
            this.label_upgradeState = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.doUpgrade = new System.Windows.Forms.Button();
            this.tabPage_bodyTemp = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.temp_NormLow = new System.Windows.Forms.NumericUpDown();
            this.temp_NormHigh = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tempCompensation = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.use_TempDetect = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radio_RecogOnly = new System.Windows.Forms.RadioButton();
            this.radio_DenyAbNorm = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_AbnormalTempTrial = new System.Windows.Forms.Button();
            this.btn_NormalTempTrial = new System.Windows.Forms.Button();
            this.text_AbNormSpeak = new System.Windows.Forms.TextBox();
            this.chk_useAbNormSpeak = new System.Windows.Forms.CheckBox();
            this.text_AbNormDisp = new System.Windows.Forms.TextBox();
            this.chk_AbNormDisp = new System.Windows.Forms.CheckBox();
            this.text_NormalSpeak = new System.Windows.Forms.TextBox();
            this.chk_useNormalSpeak = new System.Windows.Forms.CheckBox();
            this.text_NormalDisp = new System.Windows.Forms.TextBox();
            this.chk_useNormalDisp = new System.Windows.Forms.CheckBox();
            this.btn_UpdateBodyTemp = new System.Windows.Forms.Button();
            this.tabPage_display = new System.Windows.Forms.TabPage();
            this.afterLogo = new System.Windows.Forms.PictureBox();
            this.label_afterLogo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.btnLogoReset = new System.Windows.Forms.Button();
            this.btnLogoUpdate = new System.Windows.Forms.Button();
            this.tabPage_audioGuide = new System.Windows.Forms.TabPage();
            this.dgv_SpeechMsgList = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.def = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.use = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn_RestoreAudioGuide = new System.Windows.Forms.Button();
            this.chkSpeech = new System.Windows.Forms.CheckBox();
            this.btn_UpdateAudioGuide = new System.Windows.Forms.Button();
            this.license_tab = new System.Windows.Forms.TabPage();
            this.license_groupBox = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.input_licenseBox5 = new System.Windows.Forms.TextBox();
            this.input_licenseBox4 = new System.Windows.Forms.TextBox();
            this.input_licenseBox3 = new System.Windows.Forms.TextBox();
            this.input_licenseBox2 = new System.Windows.Forms.TextBox();
            this.btn_licenseOK = new System.Windows.Forms.Button();
            this.input_licenseBox1 = new System.Windows.Forms.TextBox();
            this.tabPage_loginSetting = new System.Windows.Forms.TabPage();
            this.grpbox_loginPwd = new System.Windows.Forms.GroupBox();
            this.txt_nowPw = new System.Windows.Forms.TextBox();
            this.label_nowPwd = new System.Windows.Forms.Label();
            this.Btn_loginSetting = new System.Windows.Forms.Button();
            this.txt_ReLoginPw = new System.Windows.Forms.TextBox();
            this.txt_newLogPw = new System.Windows.Forms.TextBox();
            this.label_PwdReWrite = new System.Windows.Forms.Label();
            this.label_newPwd = new System.Windows.Forms.Label();
            this.mailtab = new System.Windows.Forms.TabPage();
            this.DEPCheckBox = new System.Windows.Forms.CheckBox();
            this.testSendMailButton = new System.Windows.Forms.Button();
            this.admissionCheckBox = new System.Windows.Forms.CheckBox();
            this.maskCheckBox = new System.Windows.Forms.CheckBox();
            this.tempCheckBox = new System.Windows.Forms.CheckBox();
            this.mailCheckBox = new System.Windows.Forms.CheckBox();
            this.saveMailSetting = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.DEPcomment = new System.Windows.Forms.Label();
            this.fromMailAddress = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.smtpBox = new System.Windows.Forms.TextBox();
            this.userBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.smtpAddress = new System.Windows.Forms.Label();
            this.userPassBox = new System.Windows.Forms.TextBox();
            this.userName = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.resetText = new System.Windows.Forms.Button();
            this.mailTitle = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.template = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.toMailAddress = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage_attendanceCSV = new System.Windows.Forms.TabPage();
            this.grpbox_attendence = new System.Windows.Forms.GroupBox();
            this.ErrorMsg = new System.Windows.Forms.Label();
            this.ErrorMsgTerminal = new System.Windows.Forms.Label();
            this.btn_outputNow = new System.Windows.Forms.Button();
            this.label_AttendDirectry = new System.Windows.Forms.Label();
            this.txt_outputFolder = new System.Windows.Forms.TextBox();
            this.btn_SelectDirectry = new System.Windows.Forms.Button();
            this.btn_UpdateCSVExportTimer = new System.Windows.Forms.Button();
            this.label_excCordRange = new System.Windows.Forms.Label();
            this.txt_exCode = new System.Windows.Forms.TextBox();
            this.label_AttendExec = new System.Windows.Forms.Label();
            this.txt_selectTerminal = new System.Windows.Forms.TextBox();
            this.txt_workClass = new System.Windows.Forms.TextBox();
            this.label_cordTerminal = new System.Windows.Forms.Label();
            this.label_AttendTerminal = new System.Windows.Forms.Label();
            this.label_WorkCordRange = new System.Windows.Forms.Label();
            this.label_AttendClass = new System.Windows.Forms.Label();
            this.label_AttendDate = new System.Windows.Forms.Label();
            this.rdobtn_today = new System.Windows.Forms.RadioButton();
            this.rdobtn_ytd = new System.Windows.Forms.RadioButton();
            this.label_AttendIssueTime = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label_manegeWorkAttendance = new System.Windows.Forms.Label();
            this.tabPage_printSetting = new System.Windows.Forms.TabPage();
            this.grpBox_printEdit = new System.Windows.Forms.GroupBox();
            this.chkBox_printGateClose = new System.Windows.Forms.CheckBox();
            this.chkBox_printGateOpen = new System.Windows.Forms.CheckBox();
            this.chkBox_printGateAll = new System.Windows.Forms.CheckBox();
            this.label_printTime = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_PrintMsgNotAdmission = new System.Windows.Forms.TextBox();
            this.txt_PrintMsgAdmission = new System.Windows.Forms.TextBox();
            this.btn_PrintSetting = new System.Windows.Forms.Button();
            this.label_change = new System.Windows.Forms.Label();
            this.rdobtn_printFalse = new System.Windows.Forms.RadioButton();
            this.label_printSelectPaper = new System.Windows.Forms.Label();
            this.rdobtn_PrintTrue = new System.Windows.Forms.RadioButton();
            this.label_printBasic = new System.Windows.Forms.Label();
            this.btn_selectPrintFile = new System.Windows.Forms.Button();
            this.txt_printFilePath = new System.Windows.Forms.TextBox();
            this.tabPage_warningLight = new System.Windows.Forms.TabPage();
            this.btn_settingLightAlert = new System.Windows.Forms.Button();
            this.grpBox_lightAlert = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_alertOrder = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_voiceBlackList = new System.Windows.Forms.TextBox();
            this.chkBox_voiceBlackList = new System.Windows.Forms.CheckBox();
            this.txt_buzzerBlackList = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerBlackList = new System.Windows.Forms.CheckBox();
            this.txt_voiceFever = new System.Windows.Forms.TextBox();
            this.chkBox_voiceFever = new System.Windows.Forms.CheckBox();
            this.txt_buzzerFever = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerFever = new System.Windows.Forms.CheckBox();
            this.txt_voiceNoMask = new System.Windows.Forms.TextBox();
            this.chkBox_voiceNoMask = new System.Windows.Forms.CheckBox();
            this.txt_buzzerNoMask = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerNoMask = new System.Windows.Forms.CheckBox();
            this.txt_voiceStranger = new System.Windows.Forms.TextBox();
            this.chkBox_voiceStranger = new System.Windows.Forms.CheckBox();
            this.txt_buzzerStranger = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerStranger = new System.Windows.Forms.CheckBox();
            this.txt_voiceGateClose = new System.Windows.Forms.TextBox();
            this.chkBox_voiceGateClose = new System.Windows.Forms.CheckBox();
            this.txt_buzzerGateClose = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerGateClose = new System.Windows.Forms.CheckBox();
            this.txt_voiceGateOpen = new System.Windows.Forms.TextBox();
            this.chkBox_voiceGateOpen = new System.Windows.Forms.CheckBox();
            this.txt_buzzerGateOpen = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerGateOpen = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label_testResult = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.btn_connectLight = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_lightIPAddrr = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.chkBox_light = new System.Windows.Forms.CheckBox();
            this.tabPage_logExport = new System.Windows.Forms.TabPage();
            this.grpBox_logConditions = new System.Windows.Forms.GroupBox();
            this.label_datetime = new System.Windows.Forms.Label();
            this.radioBtn_todayLog = new System.Windows.Forms.RadioButton();
            this.radioBtn_yesterdayLog = new System.Windows.Forms.RadioButton();
            this.label_getLogDate = new System.Windows.Forms.Label();
            this.label_outputTime = new System.Windows.Forms.Label();
            this.chkBox_addPhoto = new System.Windows.Forms.CheckBox();
            this.btn_settingOutputLog = new System.Windows.Forms.Button();
            this.btn_settingDirectry = new System.Windows.Forms.Button();
            this.txt_logExportDirectry = new System.Windows.Forms.TextBox();
            this.label_exportLogDirectry = new System.Windows.Forms.Label();
            this.dateTimePicker_outputTime = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.groupCheckBox = new CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage_Basic.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_HTTPport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Port)).BeginInit();
            this.tabPage_dashboard.SuspendLayout();
            this.gb_dspAlert.SuspendLayout();
            this.gb_dspRecog.SuspendLayout();
            this.tabPage_upFirm.SuspendLayout();
            this.tabPage_bodyTemp.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCompensation)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage_display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.afterLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.tabPage_audioGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SpeechMsgList)).BeginInit();
            this.license_tab.SuspendLayout();
            this.license_groupBox.SuspendLayout();
            this.tabPage_loginSetting.SuspendLayout();
            this.grpbox_loginPwd.SuspendLayout();
            this.mailtab.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_attendanceCSV.SuspendLayout();
            this.grpbox_attendence.SuspendLayout();
            this.tabPage_printSetting.SuspendLayout();
            this.grpBox_printEdit.SuspendLayout();
            this.tabPage_warningLight.SuspendLayout();
            this.grpBox_lightAlert.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage_logExport.SuspendLayout();
            this.grpBox_logConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Basic);
            this.tabControl1.Controls.Add(this.tabPage_dashboard);
            this.tabControl1.Controls.Add(this.tabPage_upFirm);
            this.tabControl1.Controls.Add(this.tabPage_bodyTemp);
            this.tabControl1.Controls.Add(this.tabPage_display);
            this.tabControl1.Controls.Add(this.tabPage_audioGuide);
            this.tabControl1.Controls.Add(this.license_tab);
            this.tabControl1.Controls.Add(this.tabPage_loginSetting);
            this.tabControl1.Controls.Add(this.mailtab);
            this.tabControl1.Controls.Add(this.tabPage_attendanceCSV);
            this.tabControl1.Controls.Add(this.tabPage_printSetting);
            this.tabControl1.Controls.Add(this.tabPage_warningLight);
            this.tabControl1.Controls.Add(this.tabPage_logExport);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(873, 714);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_Basic
            // 
            this.tabPage_Basic.Controls.Add(this.groupBox8);
            this.tabPage_Basic.Controls.Add(this.groupBox4);
            this.tabPage_Basic.Controls.Add(this.login_Status);
            this.tabPage_Basic.Controls.Add(this.btn_UpdateBasic);
            this.tabPage_Basic.Controls.Add(this.groupBox1);
            this.tabPage_Basic.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Basic.Name = "tabPage_Basic";
            this.tabPage_Basic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Basic.Size = new System.Drawing.Size(865, 688);
            this.tabPage_Basic.TabIndex = 0;
            this.tabPage_Basic.Text = "基本";
            this.tabPage_Basic.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.txt_User);
            this.groupBox8.Controls.Add(this.txt_Passwd);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Location = new System.Drawing.Point(6, 102);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(234, 64);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "ユーザ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "ユーザ名";
            // 
            // txt_User
            // 
            this.txt_User.Location = new System.Drawing.Point(99, 12);
            this.txt_User.Name = "txt_User";
            this.txt_User.Size = new System.Drawing.Size(121, 19);
            this.txt_User.TabIndex = 3;
            this.txt_User.Text = "admin";
            this.txt_User.TextChanged += new System.EventHandler(this.txt_User_TextChanged);
            // 
            // txt_Passwd
            // 
            this.txt_Passwd.Location = new System.Drawing.Point(99, 37);
            this.txt_Passwd.Name = "txt_Passwd";
            this.txt_Passwd.Size = new System.Drawing.Size(121, 19);
            this.txt_Passwd.TabIndex = 4;
            this.txt_Passwd.Text = "admin123";
            this.txt_Passwd.TextChanged += new System.EventHandler(this.txt_Passwd_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "パスワード";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numericUpDownLogNum);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(6, 172);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(234, 44);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ダッシュボード";
            this.groupBox4.Visible = false;
            // 
            // numericUpDownLogNum
            // 
            this.numericUpDownLogNum.Location = new System.Drawing.Point(99, 13);
            this.numericUpDownLogNum.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownLogNum.Name = "numericUpDownLogNum";
            this.numericUpDownLogNum.Size = new System.Drawing.Size(121, 19);
            this.numericUpDownLogNum.TabIndex = 2;
            this.numericUpDownLogNum.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLogNum.ValueChanged += new System.EventHandler(this.numericUpDownLogNum_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(6, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "ログ件数";
            // 
            // login_Status
            // 
            this.login_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.login_Status.BackColor = System.Drawing.Color.LightGreen;
            this.login_Status.Location = new System.Drawing.Point(3, 646);
            this.login_Status.Name = "login_Status";
            this.login_Status.Size = new System.Drawing.Size(858, 39);
            this.login_Status.TabIndex = 6;
            this.login_Status.Text = "ログイン中：192.168.0.1:1024";
            this.login_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_UpdateBasic
            // 
            this.btn_UpdateBasic.Location = new System.Drawing.Point(46, 222);
            this.btn_UpdateBasic.Name = "btn_UpdateBasic";
            this.btn_UpdateBasic.Size = new System.Drawing.Size(147, 41);
            this.btn_UpdateBasic.TabIndex = 0;
            this.btn_UpdateBasic.Text = "ログイン";
            this.toolTip1.SetToolTip(this.btn_UpdateBasic, "設定を保存してログインします。");
            this.btn_UpdateBasic.UseVisualStyleBackColor = true;
            this.btn_UpdateBasic.Click += new System.EventHandler(this.btn_UPdateBasic_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.num_HTTPport);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.num_Port);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_IPaddr);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 90);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "カメラ";
            // 
            // num_HTTPport
            // 
            this.num_HTTPport.Location = new System.Drawing.Point(99, 62);
            this.num_HTTPport.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_HTTPport.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_HTTPport.Name = "num_HTTPport";
            this.num_HTTPport.Size = new System.Drawing.Size(121, 19);
            this.num_HTTPport.TabIndex = 2;
            this.num_HTTPport.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.num_HTTPport.ValueChanged += new System.EventHandler(this.num_HTTPport_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(6, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "HTTPポート";
            // 
            // num_Port
            // 
            this.num_Port.Location = new System.Drawing.Point(99, 37);
            this.num_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_Port.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.num_Port.Name = "num_Port";
            this.num_Port.Size = new System.Drawing.Size(121, 19);
            this.num_Port.TabIndex = 1;
            this.num_Port.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.num_Port.ValueChanged += new System.EventHandler(this.num_Port_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(6, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "カメラポート";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "IPアドレス";
            // 
            // txt_IPaddr
            // 
            this.txt_IPaddr.Location = new System.Drawing.Point(99, 12);
            this.txt_IPaddr.Name = "txt_IPaddr";
            this.txt_IPaddr.Size = new System.Drawing.Size(121, 19);
            this.txt_IPaddr.TabIndex = 0;
            this.txt_IPaddr.Text = "192.168.1.64";
            this.txt_IPaddr.TextChanged += new System.EventHandler(this.txt_IPaddr_TextChanged);
            // 
            // tabPage_dashboard
            // 
            this.tabPage_dashboard.Controls.Add(this.btn_SaveDashboard);
            this.tabPage_dashboard.Controls.Add(this.gb_dspAlert);
            this.tabPage_dashboard.Controls.Add(this.gb_dspRecog);
            this.tabPage_dashboard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_dashboard.Name = "tabPage_dashboard";
            this.tabPage_dashboard.Size = new System.Drawing.Size(865, 688);
            this.tabPage_dashboard.TabIndex = 5;
            this.tabPage_dashboard.Text = "ダッシュボード";
            this.tabPage_dashboard.UseVisualStyleBackColor = true;
            // 
            // btn_SaveDashboard
            // 
            this.btn_SaveDashboard.Location = new System.Drawing.Point(57, 256);
            this.btn_SaveDashboard.Name = "btn_SaveDashboard";
            this.btn_SaveDashboard.Size = new System.Drawing.Size(75, 27);
            this.btn_SaveDashboard.TabIndex = 17;
            this.btn_SaveDashboard.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_SaveDashboard, "設定を保存します。");
            this.btn_SaveDashboard.UseVisualStyleBackColor = true;
            this.btn_SaveDashboard.Click += new System.EventHandler(this.btn_SaveDashboard_Click);
            // 
            // gb_dspAlert
            // 
            this.gb_dspAlert.Controls.Add(this.dspOnAlert_Mask);
            this.gb_dspAlert.Controls.Add(this.dspOnAlert_Temp);
            this.gb_dspAlert.Controls.Add(this.dspOnAlert_Face);
            this.gb_dspAlert.Location = new System.Drawing.Point(3, 165);
            this.gb_dspAlert.Name = "gb_dspAlert";
            this.gb_dspAlert.Size = new System.Drawing.Size(129, 85);
            this.gb_dspAlert.TabIndex = 16;
            this.gb_dspAlert.TabStop = false;
            this.gb_dspAlert.Text = "アラート表示";
            this.gb_dspAlert.Visible = false;
            // 
            // dspOnAlert_Mask
            // 
            this.dspOnAlert_Mask.AutoSize = true;
            this.dspOnAlert_Mask.Location = new System.Drawing.Point(6, 62);
            this.dspOnAlert_Mask.Name = "dspOnAlert_Mask";
            this.dspOnAlert_Mask.Size = new System.Drawing.Size(98, 16);
            this.dspOnAlert_Mask.TabIndex = 2;
            this.dspOnAlert_Mask.Text = "マスク非装着時";
            this.dspOnAlert_Mask.UseVisualStyleBackColor = true;
            // 
            // dspOnAlert_Temp
            // 
            this.dspOnAlert_Temp.AutoSize = true;
            this.dspOnAlert_Temp.Location = new System.Drawing.Point(6, 40);
            this.dspOnAlert_Temp.Name = "dspOnAlert_Temp";
            this.dspOnAlert_Temp.Size = new System.Drawing.Size(84, 16);
            this.dspOnAlert_Temp.TabIndex = 1;
            this.dspOnAlert_Temp.Text = "温度異常時";
            this.dspOnAlert_Temp.UseVisualStyleBackColor = true;
            // 
            // dspOnAlert_Face
            // 
            this.dspOnAlert_Face.AutoSize = true;
            this.dspOnAlert_Face.Location = new System.Drawing.Point(6, 18);
            this.dspOnAlert_Face.Name = "dspOnAlert_Face";
            this.dspOnAlert_Face.Size = new System.Drawing.Size(96, 16);
            this.dspOnAlert_Face.TabIndex = 0;
            this.dspOnAlert_Face.Text = "顔認証失敗時";
            this.dspOnAlert_Face.UseVisualStyleBackColor = true;
            // 
            // gb_dspRecog
            // 
            this.gb_dspRecog.Controls.Add(this.dspOnRecog_Group);
            this.gb_dspRecog.Controls.Add(this.dspOnRecog_Gate);
            this.gb_dspRecog.Controls.Add(this.dspOnRecog_Mask);
            this.gb_dspRecog.Controls.Add(this.dspOnRecog_Temp);
            this.gb_dspRecog.Controls.Add(this.dspOnRecog_UserName);
            this.gb_dspRecog.Controls.Add(this.dspOnRecog_Date);
            this.gb_dspRecog.Location = new System.Drawing.Point(3, 3);
            this.gb_dspRecog.Name = "gb_dspRecog";
            this.gb_dspRecog.Size = new System.Drawing.Size(129, 156);
            this.gb_dspRecog.TabIndex = 15;
            this.gb_dspRecog.TabStop = false;
            this.gb_dspRecog.Text = "認証時表示";
            // 
            // dspOnRecog_Group
            // 
            this.dspOnRecog_Group.AutoSize = true;
            this.dspOnRecog_Group.Location = new System.Drawing.Point(6, 127);
            this.dspOnRecog_Group.Name = "dspOnRecog_Group";
            this.dspOnRecog_Group.Size = new System.Drawing.Size(74, 16);
            this.dspOnRecog_Group.TabIndex = 5;
            this.dspOnRecog_Group.Text = "グループ名";
            this.dspOnRecog_Group.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Gate
            // 
            this.dspOnRecog_Gate.AutoSize = true;
            this.dspOnRecog_Gate.Location = new System.Drawing.Point(6, 105);
            this.dspOnRecog_Gate.Name = "dspOnRecog_Gate";
            this.dspOnRecog_Gate.Size = new System.Drawing.Size(52, 16);
            this.dspOnRecog_Gate.TabIndex = 4;
            this.dspOnRecog_Gate.Text = "ゲート";
            this.dspOnRecog_Gate.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Mask
            // 
            this.dspOnRecog_Mask.AutoSize = true;
            this.dspOnRecog_Mask.Location = new System.Drawing.Point(6, 83);
            this.dspOnRecog_Mask.Name = "dspOnRecog_Mask";
            this.dspOnRecog_Mask.Size = new System.Drawing.Size(74, 16);
            this.dspOnRecog_Mask.TabIndex = 3;
            this.dspOnRecog_Mask.Text = "マスク有無";
            this.dspOnRecog_Mask.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Temp
            // 
            this.dspOnRecog_Temp.AutoSize = true;
            this.dspOnRecog_Temp.Location = new System.Drawing.Point(6, 62);
            this.dspOnRecog_Temp.Name = "dspOnRecog_Temp";
            this.dspOnRecog_Temp.Size = new System.Drawing.Size(48, 16);
            this.dspOnRecog_Temp.TabIndex = 2;
            this.dspOnRecog_Temp.Text = "温度";
            this.dspOnRecog_Temp.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_UserName
            // 
            this.dspOnRecog_UserName.AutoSize = true;
            this.dspOnRecog_UserName.Location = new System.Drawing.Point(6, 40);
            this.dspOnRecog_UserName.Name = "dspOnRecog_UserName";
            this.dspOnRecog_UserName.Size = new System.Drawing.Size(66, 16);
            this.dspOnRecog_UserName.TabIndex = 1;
            this.dspOnRecog_UserName.Text = "ユーザ名";
            this.dspOnRecog_UserName.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Date
            // 
            this.dspOnRecog_Date.AutoSize = true;
            this.dspOnRecog_Date.Location = new System.Drawing.Point(6, 18);
            this.dspOnRecog_Date.Name = "dspOnRecog_Date";
            this.dspOnRecog_Date.Size = new System.Drawing.Size(48, 16);
            this.dspOnRecog_Date.TabIndex = 0;
            this.dspOnRecog_Date.Text = "日時";
            this.dspOnRecog_Date.UseVisualStyleBackColor = true;
            // 
            // tabPage_upFirm
            // 
            this.tabPage_upFirm.AllowDrop = true;
            this.tabPage_upFirm.Controls.Add(this.progressBar_upGrade);
            this.tabPage_upFirm.Controls.Add(this.label_upgradeState);
            this.tabPage_upFirm.Controls.Add(this.textBox1);
            this.tabPage_upFirm.Controls.Add(this.doUpgrade);
            this.tabPage_upFirm.Location = new System.Drawing.Point(4, 22);
            this.tabPage_upFirm.Name = "tabPage_upFirm";
            this.tabPage_upFirm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_upFirm.Size = new System.Drawing.Size(865, 688);
            this.tabPage_upFirm.TabIndex = 1;
            this.tabPage_upFirm.Text = "デバイス・システム管理";
            this.tabPage_upFirm.UseVisualStyleBackColor = true;
            this.tabPage_upFirm.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabPage2_DragDrop);
            this.tabPage_upFirm.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabPage2_DragEnter);
            // 
            // progressBar_upGrade
            // 
            this.progressBar_upGrade.Location = new System.Drawing.Point(177, 38);
            this.progressBar_upGrade.Name = "progressBar_upGrade";
            this.progressBar_upGrade.Size = new System.Drawing.Size(456, 6);
            this.progressBar_upGrade.TabIndex = 3;
            // 
            // label_upgradeState
            // 
            this.label_upgradeState.AutoSize = true;
            this.label_upgradeState.Location = new System.Drawing.Point(175, 51);
            this.label_upgradeState.Name = "label_upgradeState";
            this.label_upgradeState.Size = new System.Drawing.Size(112, 12);
            this.label_upgradeState.TabIndex = 2;
            this.label_upgradeState.Text = "アップグレードステータス";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(177, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(456, 19);
            this.textBox1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBox1, "書き込むファームウェアを指定もしくはドラグドロップしてください。");
            // 
            // doUpgrade
            // 
            this.doUpgrade.Location = new System.Drawing.Point(15, 15);
            this.doUpgrade.Name = "doUpgrade";
            this.doUpgrade.Size = new System.Drawing.Size(137, 26);
            this.doUpgrade.TabIndex = 0;
            this.doUpgrade.Text = "ファームエアアップグレード";
            this.doUpgrade.UseVisualStyleBackColor = true;
            this.doUpgrade.Click += new System.EventHandler(this.doUpgrade_Click);
            // 
            // tabPage_bodyTemp
            // 
            this.tabPage_bodyTemp.Controls.Add(this.groupBox6);
            this.tabPage_bodyTemp.Controls.Add(this.groupBox5);
            this.tabPage_bodyTemp.Controls.Add(this.groupBox3);
            this.tabPage_bodyTemp.Controls.Add(this.btn_UpdateBodyTemp);
            this.tabPage_bodyTemp.Location = new System.Drawing.Point(4, 22);
            this.tabPage_bodyTemp.Name = "tabPage_bodyTemp";
            this.tabPage_bodyTemp.Size = new System.Drawing.Size(865, 688);
            this.tabPage_bodyTemp.TabIndex = 2;
            this.tabPage_bodyTemp.Text = "測定";
            this.tabPage_bodyTemp.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.temp_NormLow);
            this.groupBox6.Controls.Add(this.temp_NormHigh);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.tempCompensation);
            this.groupBox6.Location = new System.Drawing.Point(6, 87);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(612, 79);
            this.groupBox6.TabIndex = 25;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "温度に関する設定";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(178, 47);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 27;
            this.label13.Text = "(-5.0～5.0)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "測定基準値の設定";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(259, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 26;
            this.label12.Text = "(10.0～42.0)";
            // 
            // temp_NormLow
            // 
            this.temp_NormLow.DecimalPlaces = 1;
            this.temp_NormLow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.temp_NormLow.Location = new System.Drawing.Point(117, 22);
            this.temp_NormLow.Maximum = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.temp_NormLow.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.temp_NormLow.Name = "temp_NormLow";
            this.temp_NormLow.Size = new System.Drawing.Size(55, 19);
            this.temp_NormLow.TabIndex = 0;
            this.temp_NormLow.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.temp_NormLow.ValueChanged += new System.EventHandler(this.temp_NormLow_ValueChanged);
            // 
            // temp_NormHigh
            // 
            this.temp_NormHigh.DecimalPlaces = 1;
            this.temp_NormHigh.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.temp_NormHigh.Location = new System.Drawing.Point(198, 22);
            this.temp_NormHigh.Maximum = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.temp_NormHigh.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.temp_NormHigh.Name = "temp_NormHigh";
            this.temp_NormHigh.Size = new System.Drawing.Size(55, 19);
            this.temp_NormHigh.TabIndex = 1;
            this.temp_NormHigh.Value = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.temp_NormHigh.ValueChanged += new System.EventHandler(this.temp_NormHigh_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(178, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "～";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(8, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "計測誤差の補正";
            // 
            // tempCompensation
            // 
            this.tempCompensation.DecimalPlaces = 1;
            this.tempCompensation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.tempCompensation.Location = new System.Drawing.Point(117, 45);
            this.tempCompensation.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.tempCompensation.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.tempCompensation.Name = "tempCompensation";
            this.tempCompensation.Size = new System.Drawing.Size(55, 19);
            this.tempCompensation.TabIndex = 2;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.use_TempDetect);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.radio_RecogOnly);
            this.groupBox5.Controls.Add(this.radio_DenyAbNorm);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(612, 75);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "検知設定";
            // 
            // use_TempDetect
            // 
            this.use_TempDetect.AutoSize = true;
            this.use_TempDetect.Location = new System.Drawing.Point(10, 24);
            this.use_TempDetect.Name = "use_TempDetect";
            this.use_TempDetect.Size = new System.Drawing.Size(140, 16);
            this.use_TempDetect.TabIndex = 0;
            this.use_TempDetect.Text = "発熱の検知・測定を行う";
            this.use_TempDetect.UseVisualStyleBackColor = true;
            this.use_TempDetect.CheckedChanged += new System.EventHandler(this.use_TempDetect_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(8, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "測定後の動作";
            // 
            // radio_RecogOnly
            // 
            this.radio_RecogOnly.AutoSize = true;
            this.radio_RecogOnly.Location = new System.Drawing.Point(101, 47);
            this.radio_RecogOnly.Name = "radio_RecogOnly";
            this.radio_RecogOnly.Size = new System.Drawing.Size(68, 16);
            this.radio_RecogOnly.TabIndex = 1;
            this.radio_RecogOnly.TabStop = true;
            this.radio_RecogOnly.Text = "記録のみ";
            this.radio_RecogOnly.UseVisualStyleBackColor = true;
            this.radio_RecogOnly.CheckedChanged += new System.EventHandler(this.radio_RecogOnly_CheckedChanged);
            // 
            // radio_DenyAbNorm
            // 
            this.radio_DenyAbNorm.AutoSize = true;
            this.radio_DenyAbNorm.Location = new System.Drawing.Point(180, 47);
            this.radio_DenyAbNorm.Name = "radio_DenyAbNorm";
            this.radio_DenyAbNorm.Size = new System.Drawing.Size(136, 16);
            this.radio_DenyAbNorm.TabIndex = 2;
            this.radio_DenyAbNorm.TabStop = true;
            this.radio_DenyAbNorm.Text = "発熱異常があれば警告";
            this.radio_DenyAbNorm.UseVisualStyleBackColor = true;
            this.radio_DenyAbNorm.CheckedChanged += new System.EventHandler(this.radio_DenyAbNorm_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_AbnormalTempTrial);
            this.groupBox3.Controls.Add(this.btn_NormalTempTrial);
            this.groupBox3.Controls.Add(this.text_AbNormSpeak);
            this.groupBox3.Controls.Add(this.chk_useAbNormSpeak);
            this.groupBox3.Controls.Add(this.text_AbNormDisp);
            this.groupBox3.Controls.Add(this.chk_AbNormDisp);
            this.groupBox3.Controls.Add(this.text_NormalSpeak);
            this.groupBox3.Controls.Add(this.chk_useNormalSpeak);
            this.groupBox3.Controls.Add(this.text_NormalDisp);
            this.groupBox3.Controls.Add(this.chk_useNormalDisp);
            this.groupBox3.Location = new System.Drawing.Point(6, 172);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(612, 112);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "表示・音声設定";
            // 
            // btn_AbnormalTempTrial
            // 
            this.btn_AbnormalTempTrial.Location = new System.Drawing.Point(561, 72);
            this.btn_AbnormalTempTrial.Name = "btn_AbnormalTempTrial";
            this.btn_AbnormalTempTrial.Size = new System.Drawing.Size(44, 27);
            this.btn_AbnormalTempTrial.TabIndex = 9;
            this.btn_AbnormalTempTrial.Text = "試聴";
            this.toolTip1.SetToolTip(this.btn_AbnormalTempTrial, "異常時の音声ガイドを試聴します。");
            this.btn_AbnormalTempTrial.UseVisualStyleBackColor = true;
            this.btn_AbnormalTempTrial.Click += new System.EventHandler(this.btn_AbnormalTempTrial_Click);
            // 
            // btn_NormalTempTrial
            // 
            this.btn_NormalTempTrial.Location = new System.Drawing.Point(237, 72);
            this.btn_NormalTempTrial.Name = "btn_NormalTempTrial";
            this.btn_NormalTempTrial.Size = new System.Drawing.Size(44, 27);
            this.btn_NormalTempTrial.TabIndex = 4;
            this.btn_NormalTempTrial.Text = "試聴";
            this.toolTip1.SetToolTip(this.btn_NormalTempTrial, "正常時の音声ガイドを試聴します。");
            this.btn_NormalTempTrial.UseVisualStyleBackColor = true;
            this.btn_NormalTempTrial.Click += new System.EventHandler(this.btn_NormalTempTrial_Click);
            // 
            // text_AbNormSpeak
            // 
            this.text_AbNormSpeak.Location = new System.Drawing.Point(434, 47);
            this.text_AbNormSpeak.Name = "text_AbNormSpeak";
            this.text_AbNormSpeak.Size = new System.Drawing.Size(171, 19);
            this.text_AbNormSpeak.TabIndex = 8;
            this.text_AbNormSpeak.Text = "abnormal temperature";
            this.text_AbNormSpeak.TextChanged += new System.EventHandler(this.text_AbNormSpeak_TextChanged);
            // 
            // chk_useAbNormSpeak
            // 
            this.chk_useAbNormSpeak.AutoSize = true;
            this.chk_useAbNormSpeak.Location = new System.Drawing.Point(307, 49);
            this.chk_useAbNormSpeak.Name = "chk_useAbNormSpeak";
            this.chk_useAbNormSpeak.Size = new System.Drawing.Size(118, 16);
            this.chk_useAbNormSpeak.TabIndex = 7;
            this.chk_useAbNormSpeak.Text = "発熱異常時の音声";
            this.chk_useAbNormSpeak.UseVisualStyleBackColor = true;
            this.chk_useAbNormSpeak.CheckedChanged += new System.EventHandler(this.chk_useAbNormSpeak_CheckedChanged);
            // 
            // text_AbNormDisp
            // 
            this.text_AbNormDisp.Location = new System.Drawing.Point(434, 22);
            this.text_AbNormDisp.Name = "text_AbNormDisp";
            this.text_AbNormDisp.Size = new System.Drawing.Size(171, 19);
            this.text_AbNormDisp.TabIndex = 6;
            this.text_AbNormDisp.Text = "%C発熱異常です";
            this.text_AbNormDisp.TextChanged += new System.EventHandler(this.text_AbNormDisp_TextChanged);
            // 
            // chk_AbNormDisp
            // 
            this.chk_AbNormDisp.AutoSize = true;
            this.chk_AbNormDisp.Location = new System.Drawing.Point(307, 24);
            this.chk_AbNormDisp.Name = "chk_AbNormDisp";
            this.chk_AbNormDisp.Size = new System.Drawing.Size(118, 16);
            this.chk_AbNormDisp.TabIndex = 5;
            this.chk_AbNormDisp.Text = "発熱異常時の表示";
            this.chk_AbNormDisp.UseVisualStyleBackColor = true;
            this.chk_AbNormDisp.CheckedChanged += new System.EventHandler(this.chk_AbNormDisp_CheckedChanged);
            // 
            // text_NormalSpeak
            // 
            this.text_NormalSpeak.Location = new System.Drawing.Point(110, 47);
            this.text_NormalSpeak.Name = "text_NormalSpeak";
            this.text_NormalSpeak.Size = new System.Drawing.Size(171, 19);
            this.text_NormalSpeak.TabIndex = 3;
            this.text_NormalSpeak.Text = "normal temperature";
            this.text_NormalSpeak.TextChanged += new System.EventHandler(this.text_NormalSpeak_TextChanged);
            // 
            // chk_useNormalSpeak
            // 
            this.chk_useNormalSpeak.AutoSize = true;
            this.chk_useNormalSpeak.Location = new System.Drawing.Point(10, 49);
            this.chk_useNormalSpeak.Name = "chk_useNormalSpeak";
            this.chk_useNormalSpeak.Size = new System.Drawing.Size(94, 16);
            this.chk_useNormalSpeak.TabIndex = 2;
            this.chk_useNormalSpeak.Text = "正常時の音声";
            this.chk_useNormalSpeak.UseVisualStyleBackColor = true;
            this.chk_useNormalSpeak.CheckedChanged += new System.EventHandler(this.chk_useNormalSpeak_CheckedChanged);
            // 
            // text_NormalDisp
            // 
            this.text_NormalDisp.Location = new System.Drawing.Point(110, 22);
            this.text_NormalDisp.Name = "text_NormalDisp";
            this.text_NormalDisp.Size = new System.Drawing.Size(171, 19);
            this.text_NormalDisp.TabIndex = 1;
            this.text_NormalDisp.Text = "%C異常ありません";
            this.text_NormalDisp.TextChanged += new System.EventHandler(this.text_NormalDisp_TextChanged);
            // 
            // chk_useNormalDisp
            // 
            this.chk_useNormalDisp.AutoSize = true;
            this.chk_useNormalDisp.Location = new System.Drawing.Point(10, 24);
            this.chk_useNormalDisp.Name = "chk_useNormalDisp";
            this.chk_useNormalDisp.Size = new System.Drawing.Size(94, 16);
            this.chk_useNormalDisp.TabIndex = 0;
            this.chk_useNormalDisp.Text = "正常時の表示";
            this.chk_useNormalDisp.UseVisualStyleBackColor = true;
            this.chk_useNormalDisp.CheckedChanged += new System.EventHandler(this.chk_useNormalDisp_CheckedChanged);
            // 
            // btn_UpdateBodyTemp
            // 
            this.btn_UpdateBodyTemp.Location = new System.Drawing.Point(491, 290);
            this.btn_UpdateBodyTemp.Name = "btn_UpdateBodyTemp";
            this.btn_UpdateBodyTemp.Size = new System.Drawing.Size(127, 27);
            this.btn_UpdateBodyTemp.TabIndex = 0;
            this.btn_UpdateBodyTemp.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_UpdateBodyTemp, "設定を保存します。");
            this.btn_UpdateBodyTemp.UseVisualStyleBackColor = true;
            this.btn_UpdateBodyTemp.Click += new System.EventHandler(this.btn_UpdateBodyTemp_Click);
            // 
            // tabPage_display
            // 
            this.tabPage_display.Controls.Add(this.afterLogo);
            this.tabPage_display.Controls.Add(this.label_afterLogo);
            this.tabPage_display.Controls.Add(this.label11);
            this.tabPage_display.Controls.Add(this.imgLogo);
            this.tabPage_display.Controls.Add(this.btnLogoReset);
            this.tabPage_display.Controls.Add(this.btnLogoUpdate);
            this.tabPage_display.Location = new System.Drawing.Point(4, 22);
            this.tabPage_display.Name = "tabPage_display";
            this.tabPage_display.Size = new System.Drawing.Size(865, 688);
            this.tabPage_display.TabIndex = 3;
            this.tabPage_display.Text = "ディスプレイ";
            this.tabPage_display.UseVisualStyleBackColor = true;
            // 
            // afterLogo
            // 
            this.afterLogo.BackColor = System.Drawing.Color.Black;
            this.afterLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.afterLogo.Location = new System.Drawing.Point(89, 204);
            this.afterLogo.Name = "afterLogo";
            this.afterLogo.Size = new System.Drawing.Size(145, 145);
            this.afterLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.afterLogo.TabIndex = 8;
            this.afterLogo.TabStop = false;
            // 
            // label_afterLogo
            // 
            this.label_afterLogo.AutoSize = true;
            this.label_afterLogo.Location = new System.Drawing.Point(6, 204);
            this.label_afterLogo.Name = "label_afterLogo";
            this.label_afterLogo.Size = new System.Drawing.Size(59, 12);
            this.label_afterLogo.TabIndex = 7;
            this.label_afterLogo.Text = "変更予定：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "現在のロゴ：";
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.Black;
            this.imgLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgLogo.Location = new System.Drawing.Point(89, 43);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(145, 145);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogo.TabIndex = 5;
            this.imgLogo.TabStop = false;
            // 
            // btnLogoReset
            // 
            this.btnLogoReset.Location = new System.Drawing.Point(170, 10);
            this.btnLogoReset.Name = "btnLogoReset";
            this.btnLogoReset.Size = new System.Drawing.Size(75, 27);
            this.btnLogoReset.TabIndex = 4;
            this.btnLogoReset.Text = "リセット";
            this.toolTip1.SetToolTip(this.btnLogoReset, "ロゴをデフォルトに戻します。");
            this.btnLogoReset.UseVisualStyleBackColor = true;
            this.btnLogoReset.Click += new System.EventHandler(this.btnLogoReset_Click);
            // 
            // btnLogoUpdate
            // 
            this.btnLogoUpdate.Location = new System.Drawing.Point(89, 10);
            this.btnLogoUpdate.Name = "btnLogoUpdate";
            this.btnLogoUpdate.Size = new System.Drawing.Size(75, 27);
            this.btnLogoUpdate.TabIndex = 3;
            this.btnLogoUpdate.Text = "ロゴの変更";
            this.toolTip1.SetToolTip(this.btnLogoUpdate, "ロゴを変更します。");
            this.btnLogoUpdate.UseVisualStyleBackColor = true;
            this.btnLogoUpdate.Click += new System.EventHandler(this.btnLogoUpdate_Click);
            // 
            // tabPage_audioGuide
            // 
            this.tabPage_audioGuide.Controls.Add(this.dgv_SpeechMsgList);
            this.tabPage_audioGuide.Controls.Add(this.btn_RestoreAudioGuide);
            this.tabPage_audioGuide.Controls.Add(this.chkSpeech);
            this.tabPage_audioGuide.Controls.Add(this.btn_UpdateAudioGuide);
            this.tabPage_audioGuide.Location = new System.Drawing.Point(4, 22);
            this.tabPage_audioGuide.Name = "tabPage_audioGuide";
            this.tabPage_audioGuide.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_audioGuide.Size = new System.Drawing.Size(865, 688);
            this.tabPage_audioGuide.TabIndex = 4;
            this.tabPage_audioGuide.Text = "音声ガイド";
            this.tabPage_audioGuide.UseVisualStyleBackColor = true;
            // 
            // dgv_SpeechMsgList
            // 
            this.dgv_SpeechMsgList.AllowUserToAddRows = false;
            this.dgv_SpeechMsgList.AllowUserToDeleteRows = false;
            this.dgv_SpeechMsgList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_SpeechMsgList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_SpeechMsgList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SpeechMsgList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.guide,
            this.def,
            this.value,
            this.use});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_SpeechMsgList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_SpeechMsgList.EnableHeadersVisualStyles = false;
            this.dgv_SpeechMsgList.Location = new System.Drawing.Point(6, 28);
            this.dgv_SpeechMsgList.Name = "dgv_SpeechMsgList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_SpeechMsgList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_SpeechMsgList.RowHeadersVisible = false;
            this.dgv_SpeechMsgList.RowHeadersWidth = 51;
            this.dgv_SpeechMsgList.RowTemplate.Height = 21;
            this.dgv_SpeechMsgList.Size = new System.Drawing.Size(746, 289);
            this.dgv_SpeechMsgList.TabIndex = 1;
            // 
            // name
            // 
            this.name.HeaderText = "name";
            this.name.MinimumWidth = 6;
            this.name.Name = "name";
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Visible = false;
            this.name.Width = 125;
            // 
            // guide
            // 
            this.guide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.guide.HeaderText = "目的";
            this.guide.MinimumWidth = 6;
            this.guide.Name = "guide";
            this.guide.ReadOnly = true;
            this.guide.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // def
            // 
            this.def.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.def.HeaderText = "既定値";
            this.def.MinimumWidth = 6;
            this.def.Name = "def";
            this.def.ReadOnly = true;
            this.def.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // value
            // 
            this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.value.HeaderText = "メッセージ";
            this.value.MinimumWidth = 6;
            this.value.Name = "value";
            this.value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // use
            // 
            this.use.HeaderText = "使用";
            this.use.MinimumWidth = 6;
            this.use.Name = "use";
            this.use.Width = 50;
            // 
            // btn_RestoreAudioGuide
            // 
            this.btn_RestoreAudioGuide.Location = new System.Drawing.Point(542, 323);
            this.btn_RestoreAudioGuide.Name = "btn_RestoreAudioGuide";
            this.btn_RestoreAudioGuide.Size = new System.Drawing.Size(102, 27);
            this.btn_RestoreAudioGuide.TabIndex = 12;
            this.btn_RestoreAudioGuide.Text = "デフォルトに戻す";
            this.toolTip1.SetToolTip(this.btn_RestoreAudioGuide, "設定を既定値で上書きします。");
            this.btn_RestoreAudioGuide.UseVisualStyleBackColor = true;
            this.btn_RestoreAudioGuide.Click += new System.EventHandler(this.btn_RestoreAudioGuide_Click);
            // 
            // chkSpeech
            // 
            this.chkSpeech.AutoSize = true;
            this.chkSpeech.Location = new System.Drawing.Point(6, 6);
            this.chkSpeech.Name = "chkSpeech";
            this.chkSpeech.Size = new System.Drawing.Size(76, 16);
            this.chkSpeech.TabIndex = 0;
            this.chkSpeech.Text = "音声ガイド";
            this.chkSpeech.UseVisualStyleBackColor = true;
            this.chkSpeech.CheckedChanged += new System.EventHandler(this.chkSpeech_CheckedChanged);
            // 
            // btn_UpdateAudioGuide
            // 
            this.btn_UpdateAudioGuide.Location = new System.Drawing.Point(650, 323);
            this.btn_UpdateAudioGuide.Name = "btn_UpdateAudioGuide";
            this.btn_UpdateAudioGuide.Size = new System.Drawing.Size(102, 27);
            this.btn_UpdateAudioGuide.TabIndex = 11;
            this.btn_UpdateAudioGuide.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_UpdateAudioGuide, "設定を保存します。");
            this.btn_UpdateAudioGuide.UseVisualStyleBackColor = true;
            this.btn_UpdateAudioGuide.Click += new System.EventHandler(this.btn_UPdateAudioGuide_Click);
            // 
            // license_tab
            // 
            this.license_tab.Controls.Add(this.license_groupBox);
            this.license_tab.Location = new System.Drawing.Point(4, 22);
            this.license_tab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.license_tab.Name = "license_tab";
            this.license_tab.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.license_tab.Size = new System.Drawing.Size(865, 688);
            this.license_tab.TabIndex = 6;
            this.license_tab.Text = "ライセンス";
            this.license_tab.UseVisualStyleBackColor = true;
            // 
            // license_groupBox
            // 
            this.license_groupBox.Controls.Add(this.label20);
            this.license_groupBox.Controls.Add(this.label19);
            this.license_groupBox.Controls.Add(this.label18);
            this.license_groupBox.Controls.Add(this.label17);
            this.license_groupBox.Controls.Add(this.input_licenseBox5);
            this.license_groupBox.Controls.Add(this.input_licenseBox4);
            this.license_groupBox.Controls.Add(this.input_licenseBox3);
            this.license_groupBox.Controls.Add(this.input_licenseBox2);
            this.license_groupBox.Controls.Add(this.btn_licenseOK);
            this.license_groupBox.Controls.Add(this.input_licenseBox1);
            this.license_groupBox.Location = new System.Drawing.Point(8, 7);
            this.license_groupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.license_groupBox.Name = "license_groupBox";
            this.license_groupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.license_groupBox.Size = new System.Drawing.Size(385, 120);
            this.license_groupBox.TabIndex = 0;
            this.license_groupBox.TabStop = false;
            this.license_groupBox.Text = "ライセンスキー変更";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(286, 43);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(11, 12);
            this.label20.TabIndex = 10;
            this.label20.Text = "-";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(219, 43);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 9;
            this.label19.Text = "-";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(152, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 8;
            this.label18.Text = "-";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(84, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 7;
            this.label17.Text = "-";
            // 
            // input_licenseBox5
            // 
            this.input_licenseBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox5.Location = new System.Drawing.Point(304, 41);
            this.input_licenseBox5.MaxLength = 4;
            this.input_licenseBox5.Name = "input_licenseBox5";
            this.input_licenseBox5.Size = new System.Drawing.Size(47, 19);
            this.input_licenseBox5.TabIndex = 8;
            this.input_licenseBox5.TextChanged += new System.EventHandler(this.input_licenseBox5_TextChanged);
            // 
            // input_licenseBox4
            // 
            this.input_licenseBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox4.Location = new System.Drawing.Point(236, 41);
            this.input_licenseBox4.MaxLength = 4;
            this.input_licenseBox4.Name = "input_licenseBox4";
            this.input_licenseBox4.Size = new System.Drawing.Size(47, 19);
            this.input_licenseBox4.TabIndex = 7;
            this.input_licenseBox4.TextChanged += new System.EventHandler(this.input_licenseBox4_TextChanged);
            // 
            // input_licenseBox3
            // 
            this.input_licenseBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox3.Location = new System.Drawing.Point(169, 41);
            this.input_licenseBox3.MaxLength = 4;
            this.input_licenseBox3.Name = "input_licenseBox3";
            this.input_licenseBox3.Size = new System.Drawing.Size(47, 19);
            this.input_licenseBox3.TabIndex = 6;
            this.input_licenseBox3.TextChanged += new System.EventHandler(this.input_licenseBox3_TextChanged);
            // 
            // input_licenseBox2
            // 
            this.input_licenseBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox2.Location = new System.Drawing.Point(101, 41);
            this.input_licenseBox2.MaxLength = 4;
            this.input_licenseBox2.Name = "input_licenseBox2";
            this.input_licenseBox2.Size = new System.Drawing.Size(47, 19);
            this.input_licenseBox2.TabIndex = 5;
            this.input_licenseBox2.TextChanged += new System.EventHandler(this.input_licenseBox2_TextChanged);
            // 
            // btn_licenseOK
            // 
            this.btn_licenseOK.Location = new System.Drawing.Point(255, 75);
            this.btn_licenseOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btn_licenseOK.Name = "btn_licenseOK";
            this.btn_licenseOK.Size = new System.Drawing.Size(94, 27);
            this.btn_licenseOK.TabIndex = 9;
            this.btn_licenseOK.Text = "変更する";
            this.btn_licenseOK.UseVisualStyleBackColor = true;
            this.btn_licenseOK.Click += new System.EventHandler(this.btn_licenseOK_Click);
            // 
            // input_licenseBox1
            // 
            this.input_licenseBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox1.Location = new System.Drawing.Point(32, 41);
            this.input_licenseBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.input_licenseBox1.MaxLength = 4;
            this.input_licenseBox1.Name = "input_licenseBox1";
            this.input_licenseBox1.Size = new System.Drawing.Size(47, 19);
            this.input_licenseBox1.TabIndex = 4;
            this.input_licenseBox1.TextChanged += new System.EventHandler(this.input_licenseBox1_TextChanged);
            // 
            // tabPage_loginSetting
            // 
            this.tabPage_loginSetting.Controls.Add(this.grpbox_loginPwd);
            this.tabPage_loginSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPage_loginSetting.Name = "tabPage_loginSetting";
            this.tabPage_loginSetting.Size = new System.Drawing.Size(865, 688);
            this.tabPage_loginSetting.TabIndex = 6;
            this.tabPage_loginSetting.Text = "ログイン";
            this.tabPage_loginSetting.UseVisualStyleBackColor = true;
            // 
            // grpbox_loginPwd
            // 
            this.grpbox_loginPwd.Controls.Add(this.txt_nowPw);
            this.grpbox_loginPwd.Controls.Add(this.label_nowPwd);
            this.grpbox_loginPwd.Controls.Add(this.Btn_loginSetting);
            this.grpbox_loginPwd.Controls.Add(this.txt_ReLoginPw);
            this.grpbox_loginPwd.Controls.Add(this.txt_newLogPw);
            this.grpbox_loginPwd.Controls.Add(this.label_PwdReWrite);
            this.grpbox_loginPwd.Controls.Add(this.label_newPwd);
            this.grpbox_loginPwd.Location = new System.Drawing.Point(15, 15);
            this.grpbox_loginPwd.Name = "grpbox_loginPwd";
            this.grpbox_loginPwd.Size = new System.Drawing.Size(458, 224);
            this.grpbox_loginPwd.TabIndex = 0;
            this.grpbox_loginPwd.TabStop = false;
            this.grpbox_loginPwd.Text = "ログインパスワードの設定";
            // 
            // txt_nowPw
            // 
            this.txt_nowPw.Location = new System.Drawing.Point(198, 34);
            this.txt_nowPw.Name = "txt_nowPw";
            this.txt_nowPw.Size = new System.Drawing.Size(239, 19);
            this.txt_nowPw.TabIndex = 1;
            // 
            // label_nowPwd
            // 
            this.label_nowPwd.AutoSize = true;
            this.label_nowPwd.Location = new System.Drawing.Point(23, 37);
            this.label_nowPwd.Name = "label_nowPwd";
            this.label_nowPwd.Size = new System.Drawing.Size(86, 12);
            this.label_nowPwd.TabIndex = 5;
            this.label_nowPwd.Text = "現在のパスワード";
            // 
            // Btn_loginSetting
            // 
            this.Btn_loginSetting.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_loginSetting.Location = new System.Drawing.Point(198, 177);
            this.Btn_loginSetting.Name = "Btn_loginSetting";
            this.Btn_loginSetting.Size = new System.Drawing.Size(85, 25);
            this.Btn_loginSetting.TabIndex = 4;
            this.Btn_loginSetting.Text = "変更する";
            this.Btn_loginSetting.UseVisualStyleBackColor = true;
            this.Btn_loginSetting.Click += new System.EventHandler(this.Btn_loginSetting_Click);
            // 
            // txt_ReLoginPw
            // 
            this.txt_ReLoginPw.Location = new System.Drawing.Point(198, 113);
            this.txt_ReLoginPw.Name = "txt_ReLoginPw";
            this.txt_ReLoginPw.PasswordChar = '●';
            this.txt_ReLoginPw.Size = new System.Drawing.Size(239, 19);
            this.txt_ReLoginPw.TabIndex = 3;
            // 
            // txt_newLogPw
            // 
            this.txt_newLogPw.Location = new System.Drawing.Point(198, 75);
            this.txt_newLogPw.Name = "txt_newLogPw";
            this.txt_newLogPw.PasswordChar = '●';
            this.txt_newLogPw.Size = new System.Drawing.Size(239, 19);
            this.txt_newLogPw.TabIndex = 2;
            // 
            // label_PwdReWrite
            // 
            this.label_PwdReWrite.AutoSize = true;
            this.label_PwdReWrite.Location = new System.Drawing.Point(23, 116);
            this.label_PwdReWrite.Name = "label_PwdReWrite";
            this.label_PwdReWrite.Size = new System.Drawing.Size(127, 12);
            this.label_PwdReWrite.TabIndex = 1;
            this.label_PwdReWrite.Text = "新しいパスワード　再入力";
            // 
            // label_newPwd
            // 
            this.label_newPwd.AutoSize = true;
            this.label_newPwd.Location = new System.Drawing.Point(23, 75);
            this.label_newPwd.Name = "label_newPwd";
            this.label_newPwd.Size = new System.Drawing.Size(83, 12);
            this.label_newPwd.TabIndex = 0;
            this.label_newPwd.Text = "新しいパスワード";
            // 
            // mailtab
            // 
            this.mailtab.Controls.Add(this.DEPCheckBox);
            this.mailtab.Controls.Add(this.testSendMailButton);
            this.mailtab.Controls.Add(this.admissionCheckBox);
            this.mailtab.Controls.Add(this.maskCheckBox);
            this.mailtab.Controls.Add(this.tempCheckBox);
            this.mailtab.Controls.Add(this.mailCheckBox);
            this.mailtab.Controls.Add(this.saveMailSetting);
            this.mailtab.Controls.Add(this.groupBox7);
            this.mailtab.Controls.Add(this.groupBox2);
            this.mailtab.Location = new System.Drawing.Point(4, 22);
            this.mailtab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.mailtab.Name = "mailtab";
            this.mailtab.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.mailtab.Size = new System.Drawing.Size(865, 688);
            this.mailtab.TabIndex = 7;
            this.mailtab.Text = "アラートメール";
            this.mailtab.UseVisualStyleBackColor = true;
            // 
            // DEPCheckBox
            // 
            this.DEPCheckBox.AutoSize = true;
            this.DEPCheckBox.Location = new System.Drawing.Point(70, 569);
            this.DEPCheckBox.Name = "DEPCheckBox";
            this.DEPCheckBox.Size = new System.Drawing.Size(105, 16);
            this.DEPCheckBox.TabIndex = 20;
            this.DEPCheckBox.Text = "グループ制御する";
            this.DEPCheckBox.UseVisualStyleBackColor = true;
            // 
            // testSendMailButton
            // 
            this.testSendMailButton.Location = new System.Drawing.Point(172, 640);
            this.testSendMailButton.Margin = new System.Windows.Forms.Padding(2);
            this.testSendMailButton.Name = "testSendMailButton";
            this.testSendMailButton.Size = new System.Drawing.Size(130, 22);
            this.testSendMailButton.TabIndex = 13;
            this.testSendMailButton.Text = "テスト送信";
            this.testSendMailButton.UseVisualStyleBackColor = true;
            this.testSendMailButton.Click += new System.EventHandler(this.testSendMailButton_Click);
            // 
            // admissionCheckBox
            // 
            this.admissionCheckBox.AutoSize = true;
            this.admissionCheckBox.Location = new System.Drawing.Point(70, 538);
            this.admissionCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.admissionCheckBox.Name = "admissionCheckBox";
            this.admissionCheckBox.Size = new System.Drawing.Size(195, 16);
            this.admissionCheckBox.TabIndex = 19;
            this.admissionCheckBox.Text = "入場を許可しない場合メールを送信";
            this.admissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // maskCheckBox
            // 
            this.maskCheckBox.AutoSize = true;
            this.maskCheckBox.Location = new System.Drawing.Point(70, 511);
            this.maskCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.maskCheckBox.Name = "maskCheckBox";
            this.maskCheckBox.Size = new System.Drawing.Size(206, 16);
            this.maskCheckBox.TabIndex = 18;
            this.maskCheckBox.Text = "マスク未装着を検知したらメールを送信";
            this.maskCheckBox.UseVisualStyleBackColor = true;
            // 
            // tempCheckBox
            // 
            this.tempCheckBox.AutoSize = true;
            this.tempCheckBox.Location = new System.Drawing.Point(70, 480);
            this.tempCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tempCheckBox.Name = "tempCheckBox";
            this.tempCheckBox.Size = new System.Drawing.Size(192, 16);
            this.tempCheckBox.TabIndex = 17;
            this.tempCheckBox.Text = "温度異常を検知したらメールを送信";
            this.tempCheckBox.UseVisualStyleBackColor = true;
            // 
            // mailCheckBox
            // 
            this.mailCheckBox.AutoSize = true;
            this.mailCheckBox.Checked = true;
            this.mailCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mailCheckBox.Location = new System.Drawing.Point(70, 451);
            this.mailCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.mailCheckBox.Name = "mailCheckBox";
            this.mailCheckBox.Size = new System.Drawing.Size(144, 16);
            this.mailCheckBox.TabIndex = 16;
            this.mailCheckBox.Text = "アラートメール機能を利用";
            this.mailCheckBox.UseVisualStyleBackColor = true;
            // 
            // saveMailSetting
            // 
            this.saveMailSetting.Location = new System.Drawing.Point(172, 603);
            this.saveMailSetting.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.saveMailSetting.Name = "saveMailSetting";
            this.saveMailSetting.Size = new System.Drawing.Size(130, 22);
            this.saveMailSetting.TabIndex = 12;
            this.saveMailSetting.Text = "変更する";
            this.saveMailSetting.UseVisualStyleBackColor = true;
            this.saveMailSetting.Click += new System.EventHandler(this.saveMailSetting_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.DEPcomment);
            this.groupBox7.Controls.Add(this.fromMailAddress);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.smtpBox);
            this.groupBox7.Controls.Add(this.userBox);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.smtpAddress);
            this.groupBox7.Controls.Add(this.userPassBox);
            this.groupBox7.Controls.Add(this.userName);
            this.groupBox7.Controls.Add(this.portBox);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Location = new System.Drawing.Point(8, 220);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox7.Size = new System.Drawing.Size(398, 225);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "メール送信設定";
            // 
            // DEPcomment
            // 
            this.DEPcomment.AutoSize = true;
            this.DEPcomment.Location = new System.Drawing.Point(116, 197);
            this.DEPcomment.Name = "DEPcomment";
            this.DEPcomment.Size = new System.Drawing.Size(227, 24);
            this.DEPcomment.TabIndex = 8;
            this.DEPcomment.Text = "※グループ制御を有効にしている場合は、\r\nテスト送信先のメールアドレスとして機能します。";
            // 
            // fromMailAddress
            // 
            this.fromMailAddress.Location = new System.Drawing.Point(118, 172);
            this.fromMailAddress.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fromMailAddress.Name = "fromMailAddress";
            this.fromMailAddress.Size = new System.Drawing.Size(255, 19);
            this.fromMailAddress.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 174);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(105, 12);
            this.label21.TabIndex = 1;
            this.label21.Text = "送信元メールアドレス";
            // 
            // smtpBox
            // 
            this.smtpBox.Location = new System.Drawing.Point(118, 23);
            this.smtpBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.smtpBox.Name = "smtpBox";
            this.smtpBox.Size = new System.Drawing.Size(255, 19);
            this.smtpBox.TabIndex = 3;
            // 
            // userBox
            // 
            this.userBox.Location = new System.Drawing.Point(118, 97);
            this.userBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.userBox.Name = "userBox";
            this.userBox.Size = new System.Drawing.Size(255, 19);
            this.userBox.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 139);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "パスワード";
            // 
            // smtpAddress
            // 
            this.smtpAddress.AutoSize = true;
            this.smtpAddress.Location = new System.Drawing.Point(9, 26);
            this.smtpAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.smtpAddress.Name = "smtpAddress";
            this.smtpAddress.Size = new System.Drawing.Size(75, 12);
            this.smtpAddress.TabIndex = 7;
            this.smtpAddress.Text = "SMTPサーバー";
            // 
            // userPassBox
            // 
            this.userPassBox.Location = new System.Drawing.Point(118, 137);
            this.userPassBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.userPassBox.Name = "userPassBox";
            this.userPassBox.PasswordChar = '*';
            this.userPassBox.Size = new System.Drawing.Size(255, 19);
            this.userPassBox.TabIndex = 6;
            // 
            // userName
            // 
            this.userName.AutoSize = true;
            this.userName.Location = new System.Drawing.Point(10, 99);
            this.userName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(75, 12);
            this.userName.TabIndex = 6;
            this.userName.Text = "SMTPユーザー";
            // 
            // portBox
            // 
            this.portBox.Location = new System.Drawing.Point(118, 58);
            this.portBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(255, 19);
            this.portBox.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 61);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "SMTPポート";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.resetText);
            this.groupBox2.Controls.Add(this.mailTitle);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.template);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.toMailAddress);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(398, 208);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "アラート送信先";
            // 
            // resetText
            // 
            this.resetText.Location = new System.Drawing.Point(250, 179);
            this.resetText.Margin = new System.Windows.Forms.Padding(2);
            this.resetText.Name = "resetText";
            this.resetText.Size = new System.Drawing.Size(130, 22);
            this.resetText.TabIndex = 21;
            this.resetText.Text = "本文をデフォルトに戻す";
            this.resetText.UseVisualStyleBackColor = true;
            this.resetText.Click += new System.EventHandler(this.resetText_Click);
            // 
            // mailTitle
            // 
            this.mailTitle.Location = new System.Drawing.Point(125, 53);
            this.mailTitle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.mailTitle.Name = "mailTitle";
            this.mailTitle.Size = new System.Drawing.Size(255, 19);
            this.mailTitle.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 55);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "メールタイトル";
            // 
            // template
            // 
            this.template.Location = new System.Drawing.Point(125, 78);
            this.template.Margin = new System.Windows.Forms.Padding(2);
            this.template.Multiline = true;
            this.template.Name = "template";
            this.template.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.template.Size = new System.Drawing.Size(255, 97);
            this.template.TabIndex = 2;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 82);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(87, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "メールテンプレート";
            // 
            // toMailAddress
            // 
            this.toMailAddress.Location = new System.Drawing.Point(125, 27);
            this.toMailAddress.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.toMailAddress.Name = "toMailAddress";
            this.toMailAddress.Size = new System.Drawing.Size(255, 19);
            this.toMailAddress.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 30);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(105, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "送信先メールアドレス";
            // 
            // tabPage_attendanceCSV
            // 
            this.tabPage_attendanceCSV.Controls.Add(this.grpbox_attendence);
            this.tabPage_attendanceCSV.Location = new System.Drawing.Point(4, 22);
            this.tabPage_attendanceCSV.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_attendanceCSV.Name = "tabPage_attendanceCSV";
            this.tabPage_attendanceCSV.Size = new System.Drawing.Size(865, 688);
            this.tabPage_attendanceCSV.TabIndex = 7;
            this.tabPage_attendanceCSV.Text = "勤怠CSV";
            this.tabPage_attendanceCSV.UseVisualStyleBackColor = true;
            // 
            // grpbox_attendence
            // 
            this.grpbox_attendence.Controls.Add(this.ErrorMsg);
            this.grpbox_attendence.Controls.Add(this.ErrorMsgTerminal);
            this.grpbox_attendence.Controls.Add(this.btn_outputNow);
            this.grpbox_attendence.Controls.Add(this.label_AttendDirectry);
            this.grpbox_attendence.Controls.Add(this.txt_outputFolder);
            this.grpbox_attendence.Controls.Add(this.btn_SelectDirectry);
            this.grpbox_attendence.Controls.Add(this.btn_UpdateCSVExportTimer);
            this.grpbox_attendence.Controls.Add(this.label_excCordRange);
            this.grpbox_attendence.Controls.Add(this.txt_exCode);
            this.grpbox_attendence.Controls.Add(this.label_AttendExec);
            this.grpbox_attendence.Controls.Add(this.txt_selectTerminal);
            this.grpbox_attendence.Controls.Add(this.txt_workClass);
            this.grpbox_attendence.Controls.Add(this.label_cordTerminal);
            this.grpbox_attendence.Controls.Add(this.label_AttendTerminal);
            this.grpbox_attendence.Controls.Add(this.label_WorkCordRange);
            this.grpbox_attendence.Controls.Add(this.label_AttendClass);
            this.grpbox_attendence.Controls.Add(this.label_AttendDate);
            this.grpbox_attendence.Controls.Add(this.rdobtn_today);
            this.grpbox_attendence.Controls.Add(this.rdobtn_ytd);
            this.grpbox_attendence.Controls.Add(this.label_AttendIssueTime);
            this.grpbox_attendence.Controls.Add(this.dateTimePicker1);
            this.grpbox_attendence.Controls.Add(this.label_manegeWorkAttendance);
            this.grpbox_attendence.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpbox_attendence.Location = new System.Drawing.Point(2, 2);
            this.grpbox_attendence.Margin = new System.Windows.Forms.Padding(2);
            this.grpbox_attendence.Name = "grpbox_attendence";
            this.grpbox_attendence.Padding = new System.Windows.Forms.Padding(2);
            this.grpbox_attendence.Size = new System.Drawing.Size(395, 490);
            this.grpbox_attendence.TabIndex = 0;
            this.grpbox_attendence.TabStop = false;
            this.grpbox_attendence.Text = "勤怠連携CSV出力内容変更";
            // 
            // ErrorMsg
            // 
            this.ErrorMsg.AutoSize = true;
            this.ErrorMsg.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsg.Location = new System.Drawing.Point(43, 474);
            this.ErrorMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ErrorMsg.Name = "ErrorMsg";
            this.ErrorMsg.Size = new System.Drawing.Size(0, 12);
            this.ErrorMsg.TabIndex = 24;
            // 
            // ErrorMsgTerminal
            // 
            this.ErrorMsgTerminal.AutoSize = true;
            this.ErrorMsgTerminal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ErrorMsgTerminal.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsgTerminal.Location = new System.Drawing.Point(166, 374);
            this.ErrorMsgTerminal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ErrorMsgTerminal.Name = "ErrorMsgTerminal";
            this.ErrorMsgTerminal.Size = new System.Drawing.Size(0, 12);
            this.ErrorMsgTerminal.TabIndex = 23;
            // 
            // btn_outputNow
            // 
            this.btn_outputNow.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_outputNow.Location = new System.Drawing.Point(246, 443);
            this.btn_outputNow.Margin = new System.Windows.Forms.Padding(2);
            this.btn_outputNow.Name = "btn_outputNow";
            this.btn_outputNow.Size = new System.Drawing.Size(101, 21);
            this.btn_outputNow.TabIndex = 10;
            this.btn_outputNow.Text = "今すぐ出力";
            this.btn_outputNow.UseVisualStyleBackColor = true;
            this.btn_outputNow.Click += new System.EventHandler(this.btn_outputNow_Click);
            // 
            // label_AttendDirectry
            // 
            this.label_AttendDirectry.AutoSize = true;
            this.label_AttendDirectry.Location = new System.Drawing.Point(38, 344);
            this.label_AttendDirectry.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendDirectry.Name = "label_AttendDirectry";
            this.label_AttendDirectry.Size = new System.Drawing.Size(105, 14);
            this.label_AttendDirectry.TabIndex = 21;
            this.label_AttendDirectry.Text = "出力先          \u3000：";
            // 
            // txt_outputFolder
            // 
            this.txt_outputFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_outputFolder.Location = new System.Drawing.Point(40, 369);
            this.txt_outputFolder.Margin = new System.Windows.Forms.Padding(2);
            this.txt_outputFolder.Name = "txt_outputFolder";
            this.txt_outputFolder.ReadOnly = true;
            this.txt_outputFolder.Size = new System.Drawing.Size(308, 19);
            this.txt_outputFolder.TabIndex = 7;
            // 
            // btn_SelectDirectry
            // 
            this.btn_SelectDirectry.Font = new System.Drawing.Font("MS UI Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_SelectDirectry.Location = new System.Drawing.Point(272, 391);
            this.btn_SelectDirectry.Margin = new System.Windows.Forms.Padding(2);
            this.btn_SelectDirectry.Name = "btn_SelectDirectry";
            this.btn_SelectDirectry.Size = new System.Drawing.Size(75, 19);
            this.btn_SelectDirectry.TabIndex = 8;
            this.btn_SelectDirectry.Text = "変更する";
            this.btn_SelectDirectry.UseVisualStyleBackColor = true;
            this.btn_SelectDirectry.Click += new System.EventHandler(this.btn_SelectDirectry_Click);
            // 
            // btn_UpdateCSVExportTimer
            // 
            this.btn_UpdateCSVExportTimer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_UpdateCSVExportTimer.Location = new System.Drawing.Point(52, 443);
            this.btn_UpdateCSVExportTimer.Margin = new System.Windows.Forms.Padding(2);
            this.btn_UpdateCSVExportTimer.Name = "btn_UpdateCSVExportTimer";
            this.btn_UpdateCSVExportTimer.Size = new System.Drawing.Size(101, 21);
            this.btn_UpdateCSVExportTimer.TabIndex = 9;
            this.btn_UpdateCSVExportTimer.Text = "変更する";
            this.btn_UpdateCSVExportTimer.UseVisualStyleBackColor = true;
            this.btn_UpdateCSVExportTimer.Click += new System.EventHandler(this.btn_UpdateCSVExportTimer_Click);
            // 
            // label_excCordRange
            // 
            this.label_excCordRange.AutoSize = true;
            this.label_excCordRange.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_excCordRange.Location = new System.Drawing.Point(168, 244);
            this.label_excCordRange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_excCordRange.Name = "label_excCordRange";
            this.label_excCordRange.Size = new System.Drawing.Size(65, 12);
            this.label_excCordRange.TabIndex = 17;
            this.label_excCordRange.Text = "※ 00 ～ 99";
            // 
            // txt_exCode
            // 
            this.txt_exCode.Location = new System.Drawing.Point(169, 222);
            this.txt_exCode.Margin = new System.Windows.Forms.Padding(2);
            this.txt_exCode.Name = "txt_exCode";
            this.txt_exCode.Size = new System.Drawing.Size(33, 21);
            this.txt_exCode.TabIndex = 5;
            this.txt_exCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_exCode_KeyPress);
            // 
            // label_AttendExec
            // 
            this.label_AttendExec.AutoSize = true;
            this.label_AttendExec.Location = new System.Drawing.Point(38, 222);
            this.label_AttendExec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendExec.Name = "label_AttendExec";
            this.label_AttendExec.Size = new System.Drawing.Size(105, 14);
            this.label_AttendExec.TabIndex = 15;
            this.label_AttendExec.Text = "例外コード        ：";
            // 
            // txt_selectTerminal
            // 
            this.txt_selectTerminal.Location = new System.Drawing.Point(169, 280);
            this.txt_selectTerminal.Margin = new System.Windows.Forms.Padding(2);
            this.txt_selectTerminal.Name = "txt_selectTerminal";
            this.txt_selectTerminal.Size = new System.Drawing.Size(33, 21);
            this.txt_selectTerminal.TabIndex = 6;
            this.txt_selectTerminal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_selectTerminal_KeyPress);
            // 
            // txt_workClass
            // 
            this.txt_workClass.Location = new System.Drawing.Point(169, 161);
            this.txt_workClass.Margin = new System.Windows.Forms.Padding(2);
            this.txt_workClass.MaxLength = 2;
            this.txt_workClass.Name = "txt_workClass";
            this.txt_workClass.Size = new System.Drawing.Size(33, 21);
            this.txt_workClass.TabIndex = 4;
            this.txt_workClass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_workClass_KeyPress);
            // 
            // label_cordTerminal
            // 
            this.label_cordTerminal.AutoSize = true;
            this.label_cordTerminal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_cordTerminal.Location = new System.Drawing.Point(166, 310);
            this.label_cordTerminal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cordTerminal.Name = "label_cordTerminal";
            this.label_cordTerminal.Size = new System.Drawing.Size(65, 12);
            this.label_cordTerminal.TabIndex = 12;
            this.label_cordTerminal.Text = "※ 01 ～ 31";
            // 
            // label_AttendTerminal
            // 
            this.label_AttendTerminal.AutoSize = true;
            this.label_AttendTerminal.Location = new System.Drawing.Point(38, 280);
            this.label_AttendTerminal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendTerminal.Name = "label_AttendTerminal";
            this.label_AttendTerminal.Size = new System.Drawing.Size(109, 14);
            this.label_AttendTerminal.TabIndex = 10;
            this.label_AttendTerminal.Text = "端末No.            ：";
            // 
            // label_WorkCordRange
            // 
            this.label_WorkCordRange.AutoSize = true;
            this.label_WorkCordRange.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_WorkCordRange.Location = new System.Drawing.Point(168, 190);
            this.label_WorkCordRange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_WorkCordRange.Name = "label_WorkCordRange";
            this.label_WorkCordRange.Size = new System.Drawing.Size(65, 12);
            this.label_WorkCordRange.TabIndex = 9;
            this.label_WorkCordRange.Text = "※ 00 ～ 99";
            // 
            // label_AttendClass
            // 
            this.label_AttendClass.AutoSize = true;
            this.label_AttendClass.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_AttendClass.Location = new System.Drawing.Point(38, 163);
            this.label_AttendClass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendClass.Name = "label_AttendClass";
            this.label_AttendClass.Size = new System.Drawing.Size(106, 14);
            this.label_AttendClass.TabIndex = 7;
            this.label_AttendClass.Text = "勤務区分         ：";
            // 
            // label_AttendDate
            // 
            this.label_AttendDate.AutoSize = true;
            this.label_AttendDate.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_AttendDate.Location = new System.Drawing.Point(38, 104);
            this.label_AttendDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendDate.Name = "label_AttendDate";
            this.label_AttendDate.Size = new System.Drawing.Size(108, 14);
            this.label_AttendDate.TabIndex = 6;
            this.label_AttendDate.Text = "情報取得日      ：";
            // 
            // rdobtn_today
            // 
            this.rdobtn_today.AutoSize = true;
            this.rdobtn_today.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdobtn_today.Location = new System.Drawing.Point(169, 104);
            this.rdobtn_today.Margin = new System.Windows.Forms.Padding(2);
            this.rdobtn_today.Name = "rdobtn_today";
            this.rdobtn_today.Size = new System.Drawing.Size(81, 16);
            this.rdobtn_today.TabIndex = 2;
            this.rdobtn_today.TabStop = true;
            this.rdobtn_today.Text = "本日の勤怠";
            this.rdobtn_today.UseVisualStyleBackColor = true;
            // 
            // rdobtn_ytd
            // 
            this.rdobtn_ytd.AutoSize = true;
            this.rdobtn_ytd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdobtn_ytd.Location = new System.Drawing.Point(169, 124);
            this.rdobtn_ytd.Margin = new System.Windows.Forms.Padding(2);
            this.rdobtn_ytd.Name = "rdobtn_ytd";
            this.rdobtn_ytd.Size = new System.Drawing.Size(81, 16);
            this.rdobtn_ytd.TabIndex = 3;
            this.rdobtn_ytd.TabStop = true;
            this.rdobtn_ytd.Text = "昨日の勤怠";
            this.rdobtn_ytd.UseVisualStyleBackColor = true;
            // 
            // label_AttendIssueTime
            // 
            this.label_AttendIssueTime.AutoSize = true;
            this.label_AttendIssueTime.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_AttendIssueTime.Location = new System.Drawing.Point(38, 63);
            this.label_AttendIssueTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendIssueTime.Name = "label_AttendIssueTime";
            this.label_AttendIssueTime.Size = new System.Drawing.Size(111, 14);
            this.label_AttendIssueTime.TabIndex = 2;
            this.label_AttendIssueTime.Text = "発行時刻     \u3000  ： ";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(169, 63);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(81, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label_manegeWorkAttendance
            // 
            this.label_manegeWorkAttendance.AutoSize = true;
            this.label_manegeWorkAttendance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_manegeWorkAttendance.Location = new System.Drawing.Point(28, 31);
            this.label_manegeWorkAttendance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_manegeWorkAttendance.Name = "label_manegeWorkAttendance";
            this.label_manegeWorkAttendance.Size = new System.Drawing.Size(195, 12);
            this.label_manegeWorkAttendance.TabIndex = 0;
            this.label_manegeWorkAttendance.Text = "勤怠管理情報をCSV形式で発行します";
            // 
            // tabPage_printSetting
            // 
            this.tabPage_printSetting.Controls.Add(this.grpBox_printEdit);
            this.tabPage_printSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPage_printSetting.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_printSetting.Name = "tabPage_printSetting";
            this.tabPage_printSetting.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_printSetting.Size = new System.Drawing.Size(865, 688);
            this.tabPage_printSetting.TabIndex = 8;
            this.tabPage_printSetting.Text = "プリント";
            this.tabPage_printSetting.UseVisualStyleBackColor = true;
            // 
            // grpBox_printEdit
            // 
            this.grpBox_printEdit.Controls.Add(this.chkBox_printGateClose);
            this.grpBox_printEdit.Controls.Add(this.chkBox_printGateOpen);
            this.grpBox_printEdit.Controls.Add(this.chkBox_printGateAll);
            this.grpBox_printEdit.Controls.Add(this.label_printTime);
            this.grpBox_printEdit.Controls.Add(this.label24);
            this.grpBox_printEdit.Controls.Add(this.label25);
            this.grpBox_printEdit.Controls.Add(this.label26);
            this.grpBox_printEdit.Controls.Add(this.txt_PrintMsgNotAdmission);
            this.grpBox_printEdit.Controls.Add(this.txt_PrintMsgAdmission);
            this.grpBox_printEdit.Controls.Add(this.btn_PrintSetting);
            this.grpBox_printEdit.Controls.Add(this.label_change);
            this.grpBox_printEdit.Controls.Add(this.rdobtn_printFalse);
            this.grpBox_printEdit.Controls.Add(this.label_printSelectPaper);
            this.grpBox_printEdit.Controls.Add(this.rdobtn_PrintTrue);
            this.grpBox_printEdit.Controls.Add(this.label_printBasic);
            this.grpBox_printEdit.Controls.Add(this.btn_selectPrintFile);
            this.grpBox_printEdit.Controls.Add(this.txt_printFilePath);
            this.grpBox_printEdit.Location = new System.Drawing.Point(2, 5);
            this.grpBox_printEdit.Margin = new System.Windows.Forms.Padding(2);
            this.grpBox_printEdit.Name = "grpBox_printEdit";
            this.grpBox_printEdit.Padding = new System.Windows.Forms.Padding(2);
            this.grpBox_printEdit.Size = new System.Drawing.Size(568, 357);
            this.grpBox_printEdit.TabIndex = 12;
            this.grpBox_printEdit.TabStop = false;
            this.grpBox_printEdit.Text = "プリント内容";
            // 
            // chkBox_printGateClose
            // 
            this.chkBox_printGateClose.AutoSize = true;
            this.chkBox_printGateClose.Location = new System.Drawing.Point(205, 92);
            this.chkBox_printGateClose.Name = "chkBox_printGateClose";
            this.chkBox_printGateClose.Size = new System.Drawing.Size(72, 16);
            this.chkBox_printGateClose.TabIndex = 31;
            this.chkBox_printGateClose.Text = "入場不可";
            this.chkBox_printGateClose.UseVisualStyleBackColor = true;
            this.chkBox_printGateClose.CheckedChanged += new System.EventHandler(this.chkBox_printGateClose_CheckedChanged);
            // 
            // chkBox_printGateOpen
            // 
            this.chkBox_printGateOpen.AutoSize = true;
            this.chkBox_printGateOpen.Location = new System.Drawing.Point(119, 92);
            this.chkBox_printGateOpen.Name = "chkBox_printGateOpen";
            this.chkBox_printGateOpen.Size = new System.Drawing.Size(60, 16);
            this.chkBox_printGateOpen.TabIndex = 30;
            this.chkBox_printGateOpen.Text = "入場可";
            this.chkBox_printGateOpen.UseVisualStyleBackColor = true;
            this.chkBox_printGateOpen.CheckedChanged += new System.EventHandler(this.chkBox_printGateOpen_CheckedChanged);
            // 
            // chkBox_printGateAll
            // 
            this.chkBox_printGateAll.AutoSize = true;
            this.chkBox_printGateAll.Location = new System.Drawing.Point(33, 92);
            this.chkBox_printGateAll.Name = "chkBox_printGateAll";
            this.chkBox_printGateAll.Size = new System.Drawing.Size(53, 16);
            this.chkBox_printGateAll.TabIndex = 29;
            this.chkBox_printGateAll.Text = "すべて";
            this.chkBox_printGateAll.UseVisualStyleBackColor = true;
            this.chkBox_printGateAll.CheckedChanged += new System.EventHandler(this.chkBox_printGateAll_CheckedChanged);
            // 
            // label_printTime
            // 
            this.label_printTime.AutoSize = true;
            this.label_printTime.Location = new System.Drawing.Point(20, 77);
            this.label_printTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_printTime.Name = "label_printTime";
            this.label_printTime.Size = new System.Drawing.Size(96, 12);
            this.label_printTime.TabIndex = 28;
            this.label_printTime.Text = "・発行するタイミング";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 133);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 12);
            this.label24.TabIndex = 15;
            this.label24.Text = "・発行時メッセージ";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(38, 184);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 14;
            this.label25.Text = "入場不可";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(38, 152);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 12);
            this.label26.TabIndex = 13;
            this.label26.Text = "入場可";
            // 
            // txt_PrintMsgNotAdmission
            // 
            this.txt_PrintMsgNotAdmission.Location = new System.Drawing.Point(104, 181);
            this.txt_PrintMsgNotAdmission.Margin = new System.Windows.Forms.Padding(2);
            this.txt_PrintMsgNotAdmission.Name = "txt_PrintMsgNotAdmission";
            this.txt_PrintMsgNotAdmission.Size = new System.Drawing.Size(286, 19);
            this.txt_PrintMsgNotAdmission.TabIndex = 3;
            // 
            // txt_PrintMsgAdmission
            // 
            this.txt_PrintMsgAdmission.Location = new System.Drawing.Point(104, 150);
            this.txt_PrintMsgAdmission.Margin = new System.Windows.Forms.Padding(2);
            this.txt_PrintMsgAdmission.Name = "txt_PrintMsgAdmission";
            this.txt_PrintMsgAdmission.Size = new System.Drawing.Size(286, 19);
            this.txt_PrintMsgAdmission.TabIndex = 2;
            // 
            // btn_PrintSetting
            // 
            this.btn_PrintSetting.Location = new System.Drawing.Point(238, 310);
            this.btn_PrintSetting.Margin = new System.Windows.Forms.Padding(2);
            this.btn_PrintSetting.Name = "btn_PrintSetting";
            this.btn_PrintSetting.Size = new System.Drawing.Size(126, 26);
            this.btn_PrintSetting.TabIndex = 6;
            this.btn_PrintSetting.Text = "変更する";
            this.btn_PrintSetting.UseVisualStyleBackColor = true;
            this.btn_PrintSetting.Click += new System.EventHandler(this.btn_PrintSetting_Click);
            // 
            // label_change
            // 
            this.label_change.AutoSize = true;
            this.label_change.Location = new System.Drawing.Point(20, 24);
            this.label_change.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_change.Name = "label_change";
            this.label_change.Size = new System.Drawing.Size(76, 12);
            this.label_change.TabIndex = 9;
            this.label_change.Text = "・発行切り替え";
            // 
            // rdobtn_printFalse
            // 
            this.rdobtn_printFalse.AutoSize = true;
            this.rdobtn_printFalse.Location = new System.Drawing.Point(127, 38);
            this.rdobtn_printFalse.Margin = new System.Windows.Forms.Padding(2);
            this.rdobtn_printFalse.Name = "rdobtn_printFalse";
            this.rdobtn_printFalse.Size = new System.Drawing.Size(45, 16);
            this.rdobtn_printFalse.TabIndex = 1;
            this.rdobtn_printFalse.TabStop = true;
            this.rdobtn_printFalse.Text = "OFF";
            this.rdobtn_printFalse.UseVisualStyleBackColor = true;
            // 
            // label_printSelectPaper
            // 
            this.label_printSelectPaper.AutoSize = true;
            this.label_printSelectPaper.Location = new System.Drawing.Point(19, 228);
            this.label_printSelectPaper.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_printSelectPaper.Name = "label_printSelectPaper";
            this.label_printSelectPaper.Size = new System.Drawing.Size(209, 12);
            this.label_printSelectPaper.TabIndex = 8;
            this.label_printSelectPaper.Text = "・用紙に合ったレイアウトを選択してください。";
            // 
            // rdobtn_PrintTrue
            // 
            this.rdobtn_PrintTrue.AutoSize = true;
            this.rdobtn_PrintTrue.Location = new System.Drawing.Point(34, 38);
            this.rdobtn_PrintTrue.Margin = new System.Windows.Forms.Padding(2);
            this.rdobtn_PrintTrue.Name = "rdobtn_PrintTrue";
            this.rdobtn_PrintTrue.Size = new System.Drawing.Size(39, 16);
            this.rdobtn_PrintTrue.TabIndex = 0;
            this.rdobtn_PrintTrue.TabStop = true;
            this.rdobtn_PrintTrue.Text = "ON";
            this.rdobtn_PrintTrue.UseVisualStyleBackColor = true;
            // 
            // label_printBasic
            // 
            this.label_printBasic.AutoSize = true;
            this.label_printBasic.Location = new System.Drawing.Point(31, 249);
            this.label_printBasic.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_printBasic.Name = "label_printBasic";
            this.label_printBasic.Size = new System.Drawing.Size(333, 12);
            this.label_printBasic.TabIndex = 7;
            this.label_printBasic.Text = "基本レイアウト：日時・ID・氏名・体温・マスク有無・端末No.・メッセージ";
            // 
            // btn_selectPrintFile
            // 
            this.btn_selectPrintFile.Location = new System.Drawing.Point(467, 263);
            this.btn_selectPrintFile.Margin = new System.Windows.Forms.Padding(2);
            this.btn_selectPrintFile.Name = "btn_selectPrintFile";
            this.btn_selectPrintFile.Size = new System.Drawing.Size(88, 22);
            this.btn_selectPrintFile.TabIndex = 5;
            this.btn_selectPrintFile.Text = "変更する";
            this.btn_selectPrintFile.UseVisualStyleBackColor = true;
            this.btn_selectPrintFile.Click += new System.EventHandler(this.btn_selectPrintFile_Click1);
            // 
            // txt_printFilePath
            // 
            this.txt_printFilePath.Location = new System.Drawing.Point(33, 263);
            this.txt_printFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.txt_printFilePath.Name = "txt_printFilePath";
            this.txt_printFilePath.ReadOnly = true;
            this.txt_printFilePath.Size = new System.Drawing.Size(427, 19);
            this.txt_printFilePath.TabIndex = 4;
            // 
            // tabPage_warningLight
            // 
            this.tabPage_warningLight.Controls.Add(this.btn_settingLightAlert);
            this.tabPage_warningLight.Controls.Add(this.grpBox_lightAlert);
            this.tabPage_warningLight.Controls.Add(this.groupBox9);
            this.tabPage_warningLight.Location = new System.Drawing.Point(4, 22);
            this.tabPage_warningLight.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_warningLight.Name = "tabPage_warningLight";
            this.tabPage_warningLight.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_warningLight.Size = new System.Drawing.Size(865, 688);
            this.tabPage_warningLight.TabIndex = 9;
            this.tabPage_warningLight.Text = "警告灯";
            this.tabPage_warningLight.UseVisualStyleBackColor = true;
            // 
            // btn_settingLightAlert
            // 
            this.btn_settingLightAlert.Location = new System.Drawing.Point(422, 385);
            this.btn_settingLightAlert.Margin = new System.Windows.Forms.Padding(2);
            this.btn_settingLightAlert.Name = "btn_settingLightAlert";
            this.btn_settingLightAlert.Size = new System.Drawing.Size(120, 22);
            this.btn_settingLightAlert.TabIndex = 27;
            this.btn_settingLightAlert.Text = "変更する";
            this.btn_settingLightAlert.UseVisualStyleBackColor = true;
            this.btn_settingLightAlert.Click += new System.EventHandler(this.btn_settingLightAlert_Click);
            // 
            // grpBox_lightAlert
            // 
            this.grpBox_lightAlert.Controls.Add(this.groupBox11);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceBlackList);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceBlackList);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerBlackList);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerBlackList);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceFever);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceFever);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerFever);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerFever);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceNoMask);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceNoMask);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerNoMask);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerNoMask);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceStranger);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceStranger);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerStranger);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerStranger);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceGateClose);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceGateClose);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerGateClose);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerGateClose);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.label34);
            this.grpBox_lightAlert.Controls.Add(this.label33);
            this.grpBox_lightAlert.Controls.Add(this.label32);
            this.grpBox_lightAlert.Controls.Add(this.label31);
            this.grpBox_lightAlert.Controls.Add(this.label30);
            this.grpBox_lightAlert.Controls.Add(this.label29);
            this.grpBox_lightAlert.Location = new System.Drawing.Point(4, 113);
            this.grpBox_lightAlert.Margin = new System.Windows.Forms.Padding(2);
            this.grpBox_lightAlert.Name = "grpBox_lightAlert";
            this.grpBox_lightAlert.Padding = new System.Windows.Forms.Padding(2);
            this.grpBox_lightAlert.Size = new System.Drawing.Size(538, 268);
            this.grpBox_lightAlert.TabIndex = 1;
            this.grpBox_lightAlert.TabStop = false;
            this.grpBox_lightAlert.Text = "発報条件設定";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label38);
            this.groupBox11.Controls.Add(this.txt_alertOrder);
            this.groupBox11.Controls.Add(this.label37);
            this.groupBox11.Location = new System.Drawing.Point(15, 201);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox11.Size = new System.Drawing.Size(506, 52);
            this.groupBox11.TabIndex = 26;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "詳細設定";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(88, 26);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(86, 12);
            this.label38.TabIndex = 27;
            this.label38.Text = "※半角数字のみ";
            // 
            // txt_alertOrder
            // 
            this.txt_alertOrder.Location = new System.Drawing.Point(9, 24);
            this.txt_alertOrder.Margin = new System.Windows.Forms.Padding(2);
            this.txt_alertOrder.MaxLength = 6;
            this.txt_alertOrder.Name = "txt_alertOrder";
            this.txt_alertOrder.Size = new System.Drawing.Size(76, 19);
            this.txt_alertOrder.TabIndex = 26;
            this.txt_alertOrder.Text = "612345";
            this.txt_alertOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_alertOrder_KeyPress);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(4, 12);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(411, 12);
            this.label37.TabIndex = 0;
            this.label37.Text = "複数の発報条件を設定する場合は、優先順位を指定してください　（入力例：612345）";
            // 
            // txt_voiceBlackList
            // 
            this.txt_voiceBlackList.Location = new System.Drawing.Point(430, 167);
            this.txt_voiceBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceBlackList.Name = "txt_voiceBlackList";
            this.txt_voiceBlackList.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceBlackList.TabIndex = 25;
            this.txt_voiceBlackList.Text = "x1xxxxx0";
            // 
            // chkBox_voiceBlackList
            // 
            this.chkBox_voiceBlackList.AutoSize = true;
            this.chkBox_voiceBlackList.Location = new System.Drawing.Point(354, 169);
            this.chkBox_voiceBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceBlackList.Name = "chkBox_voiceBlackList";
            this.chkBox_voiceBlackList.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceBlackList.TabIndex = 24;
            this.chkBox_voiceBlackList.Text = "音声再生";
            this.chkBox_voiceBlackList.UseVisualStyleBackColor = true;
            this.chkBox_voiceBlackList.CheckedChanged += new System.EventHandler(this.chkBox_voiceBlackList_CheckedChanged);
            // 
            // txt_buzzerBlackList
            // 
            this.txt_buzzerBlackList.Location = new System.Drawing.Point(233, 168);
            this.txt_buzzerBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerBlackList.Name = "txt_buzzerBlackList";
            this.txt_buzzerBlackList.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerBlackList.TabIndex = 23;
            this.txt_buzzerBlackList.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerBlackList
            // 
            this.chkBox_buzzerBlackList.AutoSize = true;
            this.chkBox_buzzerBlackList.Location = new System.Drawing.Point(134, 170);
            this.chkBox_buzzerBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerBlackList.Name = "chkBox_buzzerBlackList";
            this.chkBox_buzzerBlackList.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerBlackList.TabIndex = 22;
            this.chkBox_buzzerBlackList.Text = "表示灯・ブザー";
            this.chkBox_buzzerBlackList.UseVisualStyleBackColor = true;
            this.chkBox_buzzerBlackList.CheckedChanged += new System.EventHandler(this.chkBox_buzzerBlackList_CheckedChanged);
            // 
            // txt_voiceFever
            // 
            this.txt_voiceFever.Location = new System.Drawing.Point(430, 136);
            this.txt_voiceFever.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceFever.Name = "txt_voiceFever";
            this.txt_voiceFever.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceFever.TabIndex = 21;
            this.txt_voiceFever.Text = "x1xxxxx0";
            // 
            // chkBox_voiceFever
            // 
            this.chkBox_voiceFever.AutoSize = true;
            this.chkBox_voiceFever.Location = new System.Drawing.Point(354, 137);
            this.chkBox_voiceFever.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceFever.Name = "chkBox_voiceFever";
            this.chkBox_voiceFever.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceFever.TabIndex = 20;
            this.chkBox_voiceFever.Text = "音声再生";
            this.chkBox_voiceFever.UseVisualStyleBackColor = true;
            this.chkBox_voiceFever.CheckedChanged += new System.EventHandler(this.chkBox_voiceFever_CheckedChanged);
            // 
            // txt_buzzerFever
            // 
            this.txt_buzzerFever.Location = new System.Drawing.Point(233, 136);
            this.txt_buzzerFever.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerFever.Name = "txt_buzzerFever";
            this.txt_buzzerFever.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerFever.TabIndex = 23;
            this.txt_buzzerFever.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerFever
            // 
            this.chkBox_buzzerFever.AutoSize = true;
            this.chkBox_buzzerFever.Location = new System.Drawing.Point(134, 138);
            this.chkBox_buzzerFever.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerFever.Name = "chkBox_buzzerFever";
            this.chkBox_buzzerFever.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerFever.TabIndex = 19;
            this.chkBox_buzzerFever.Text = "表示灯・ブザー";
            this.chkBox_buzzerFever.UseVisualStyleBackColor = true;
            this.chkBox_buzzerFever.CheckedChanged += new System.EventHandler(this.chkBox_buzzerFever_CheckedChanged);
            // 
            // txt_voiceNoMask
            // 
            this.txt_voiceNoMask.Location = new System.Drawing.Point(430, 106);
            this.txt_voiceNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceNoMask.Name = "txt_voiceNoMask";
            this.txt_voiceNoMask.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceNoMask.TabIndex = 18;
            this.txt_voiceNoMask.Text = "x1xxxxx0";
            // 
            // chkBox_voiceNoMask
            // 
            this.chkBox_voiceNoMask.AutoSize = true;
            this.chkBox_voiceNoMask.Location = new System.Drawing.Point(354, 108);
            this.chkBox_voiceNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceNoMask.Name = "chkBox_voiceNoMask";
            this.chkBox_voiceNoMask.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceNoMask.TabIndex = 17;
            this.chkBox_voiceNoMask.Text = "音声再生";
            this.chkBox_voiceNoMask.UseVisualStyleBackColor = true;
            this.chkBox_voiceNoMask.CheckedChanged += new System.EventHandler(this.chkBox_voiceNoMask_CheckedChanged);
            // 
            // txt_buzzerNoMask
            // 
            this.txt_buzzerNoMask.Location = new System.Drawing.Point(233, 107);
            this.txt_buzzerNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerNoMask.Name = "txt_buzzerNoMask";
            this.txt_buzzerNoMask.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerNoMask.TabIndex = 16;
            this.txt_buzzerNoMask.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerNoMask
            // 
            this.chkBox_buzzerNoMask.AutoSize = true;
            this.chkBox_buzzerNoMask.Location = new System.Drawing.Point(134, 109);
            this.chkBox_buzzerNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerNoMask.Name = "chkBox_buzzerNoMask";
            this.chkBox_buzzerNoMask.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerNoMask.TabIndex = 15;
            this.chkBox_buzzerNoMask.Text = "表示灯・ブザー";
            this.chkBox_buzzerNoMask.UseVisualStyleBackColor = true;
            this.chkBox_buzzerNoMask.CheckedChanged += new System.EventHandler(this.chkBox_buzzerNoMask_CheckedChanged);
            // 
            // txt_voiceStranger
            // 
            this.txt_voiceStranger.Location = new System.Drawing.Point(430, 77);
            this.txt_voiceStranger.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceStranger.Name = "txt_voiceStranger";
            this.txt_voiceStranger.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceStranger.TabIndex = 14;
            this.txt_voiceStranger.Text = "x1xxxxx0";
            // 
            // chkBox_voiceStranger
            // 
            this.chkBox_voiceStranger.AutoSize = true;
            this.chkBox_voiceStranger.Location = new System.Drawing.Point(354, 79);
            this.chkBox_voiceStranger.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceStranger.Name = "chkBox_voiceStranger";
            this.chkBox_voiceStranger.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceStranger.TabIndex = 13;
            this.chkBox_voiceStranger.Text = "音声再生";
            this.chkBox_voiceStranger.UseVisualStyleBackColor = true;
            this.chkBox_voiceStranger.CheckedChanged += new System.EventHandler(this.chkBox_voiceStranger_CheckedChanged);
            // 
            // txt_buzzerStranger
            // 
            this.txt_buzzerStranger.Location = new System.Drawing.Point(233, 78);
            this.txt_buzzerStranger.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerStranger.Name = "txt_buzzerStranger";
            this.txt_buzzerStranger.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerStranger.TabIndex = 12;
            this.txt_buzzerStranger.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerStranger
            // 
            this.chkBox_buzzerStranger.AutoSize = true;
            this.chkBox_buzzerStranger.Location = new System.Drawing.Point(134, 80);
            this.chkBox_buzzerStranger.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerStranger.Name = "chkBox_buzzerStranger";
            this.chkBox_buzzerStranger.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerStranger.TabIndex = 11;
            this.chkBox_buzzerStranger.Text = "表示灯・ブザー";
            this.chkBox_buzzerStranger.UseVisualStyleBackColor = true;
            this.chkBox_buzzerStranger.CheckedChanged += new System.EventHandler(this.chkBox_buzzerStranger_CheckedChanged);
            // 
            // txt_voiceGateClose
            // 
            this.txt_voiceGateClose.Location = new System.Drawing.Point(430, 48);
            this.txt_voiceGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceGateClose.Name = "txt_voiceGateClose";
            this.txt_voiceGateClose.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceGateClose.TabIndex = 10;
            this.txt_voiceGateClose.Text = "x1xxxxx0";
            // 
            // chkBox_voiceGateClose
            // 
            this.chkBox_voiceGateClose.AutoSize = true;
            this.chkBox_voiceGateClose.Location = new System.Drawing.Point(354, 49);
            this.chkBox_voiceGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceGateClose.Name = "chkBox_voiceGateClose";
            this.chkBox_voiceGateClose.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceGateClose.TabIndex = 9;
            this.chkBox_voiceGateClose.Text = "音声再生";
            this.chkBox_voiceGateClose.UseVisualStyleBackColor = true;
            this.chkBox_voiceGateClose.CheckedChanged += new System.EventHandler(this.chkBox_voiceGateClose_CheckedChanged);
            // 
            // txt_buzzerGateClose
            // 
            this.txt_buzzerGateClose.Location = new System.Drawing.Point(233, 48);
            this.txt_buzzerGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerGateClose.Name = "txt_buzzerGateClose";
            this.txt_buzzerGateClose.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerGateClose.TabIndex = 8;
            this.txt_buzzerGateClose.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerGateClose
            // 
            this.chkBox_buzzerGateClose.AutoSize = true;
            this.chkBox_buzzerGateClose.Location = new System.Drawing.Point(134, 50);
            this.chkBox_buzzerGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerGateClose.Name = "chkBox_buzzerGateClose";
            this.chkBox_buzzerGateClose.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerGateClose.TabIndex = 7;
            this.chkBox_buzzerGateClose.Text = "表示灯・ブザー";
            this.chkBox_buzzerGateClose.UseVisualStyleBackColor = true;
            this.chkBox_buzzerGateClose.CheckedChanged += new System.EventHandler(this.chkBox_buzzerGateClose_CheckedChanged);
            // 
            // txt_voiceGateOpen
            // 
            this.txt_voiceGateOpen.Location = new System.Drawing.Point(430, 18);
            this.txt_voiceGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceGateOpen.Name = "txt_voiceGateOpen";
            this.txt_voiceGateOpen.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceGateOpen.TabIndex = 6;
            this.txt_voiceGateOpen.Text = "x1xxxxx0";
            // 
            // chkBox_voiceGateOpen
            // 
            this.chkBox_voiceGateOpen.AutoSize = true;
            this.chkBox_voiceGateOpen.Location = new System.Drawing.Point(354, 20);
            this.chkBox_voiceGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceGateOpen.Name = "chkBox_voiceGateOpen";
            this.chkBox_voiceGateOpen.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceGateOpen.TabIndex = 5;
            this.chkBox_voiceGateOpen.Text = "音声再生";
            this.chkBox_voiceGateOpen.UseVisualStyleBackColor = true;
            this.chkBox_voiceGateOpen.CheckedChanged += new System.EventHandler(this.chkBox_voiceGateOpen_CheckedChanged);
            // 
            // txt_buzzerGateOpen
            // 
            this.txt_buzzerGateOpen.Location = new System.Drawing.Point(233, 20);
            this.txt_buzzerGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerGateOpen.Name = "txt_buzzerGateOpen";
            this.txt_buzzerGateOpen.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerGateOpen.TabIndex = 4;
            this.txt_buzzerGateOpen.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerGateOpen
            // 
            this.chkBox_buzzerGateOpen.AutoSize = true;
            this.chkBox_buzzerGateOpen.Location = new System.Drawing.Point(134, 21);
            this.chkBox_buzzerGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerGateOpen.Name = "chkBox_buzzerGateOpen";
            this.chkBox_buzzerGateOpen.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerGateOpen.TabIndex = 3;
            this.chkBox_buzzerGateOpen.Text = "表示灯・ブザー";
            this.chkBox_buzzerGateOpen.UseVisualStyleBackColor = true;
            this.chkBox_buzzerGateOpen.CheckedChanged += new System.EventHandler(this.chkBox_buzzerGateOpen_CheckedChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(13, 170);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(83, 12);
            this.label34.TabIndex = 5;
            this.label34.Text = "６ ： ブラックリスト";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(13, 139);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(63, 12);
            this.label33.TabIndex = 4;
            this.label33.Text = "５ ： 発熱者";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(13, 110);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(89, 12);
            this.label32.TabIndex = 3;
            this.label32.Text = "４ ： マスク未着用";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(13, 81);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "３ ： 未登録者";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(13, 51);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "２ ： 入場×";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 23);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(63, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "１ ： 入場〇";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label_testResult);
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.btn_connectLight);
            this.groupBox9.Controls.Add(this.label28);
            this.groupBox9.Controls.Add(this.txt_lightIPAddrr);
            this.groupBox9.Controls.Add(this.label27);
            this.groupBox9.Controls.Add(this.chkBox_light);
            this.groupBox9.Location = new System.Drawing.Point(4, 5);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox9.Size = new System.Drawing.Size(538, 103);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "基本設定";
            // 
            // label_testResult
            // 
            this.label_testResult.AutoSize = true;
            this.label_testResult.Location = new System.Drawing.Point(326, 74);
            this.label_testResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_testResult.Name = "label_testResult";
            this.label_testResult.Size = new System.Drawing.Size(17, 12);
            this.label_testResult.TabIndex = 6;
            this.label_testResult.Text = "--";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(253, 74);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(69, 12);
            this.label35.TabIndex = 5;
            this.label35.Text = "テスト結果　：";
            // 
            // btn_connectLight
            // 
            this.btn_connectLight.Location = new System.Drawing.Point(134, 69);
            this.btn_connectLight.Margin = new System.Windows.Forms.Padding(2);
            this.btn_connectLight.Name = "btn_connectLight";
            this.btn_connectLight.Size = new System.Drawing.Size(95, 22);
            this.btn_connectLight.TabIndex = 2;
            this.btn_connectLight.Text = "実行";
            this.btn_connectLight.UseVisualStyleBackColor = true;
            this.btn_connectLight.Click += new System.EventHandler(this.btn_connectLight_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 74);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 12);
            this.label28.TabIndex = 3;
            this.label28.Text = "接続テスト";
            // 
            // txt_lightIPAddrr
            // 
            this.txt_lightIPAddrr.Location = new System.Drawing.Point(134, 42);
            this.txt_lightIPAddrr.Margin = new System.Windows.Forms.Padding(2);
            this.txt_lightIPAddrr.Name = "txt_lightIPAddrr";
            this.txt_lightIPAddrr.Size = new System.Drawing.Size(95, 19);
            this.txt_lightIPAddrr.TabIndex = 1;
            this.txt_lightIPAddrr.Text = "192.168.1.10";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 44);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(111, 12);
            this.label27.TabIndex = 1;
            this.label27.Text = "警告灯接続IPアドレス";
            // 
            // chkBox_light
            // 
            this.chkBox_light.AutoSize = true;
            this.chkBox_light.Location = new System.Drawing.Point(12, 14);
            this.chkBox_light.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_light.Name = "chkBox_light";
            this.chkBox_light.Size = new System.Drawing.Size(112, 16);
            this.chkBox_light.TabIndex = 0;
            this.chkBox_light.Text = "警告灯を連動する";
            this.chkBox_light.UseVisualStyleBackColor = true;
            this.chkBox_light.CheckedChanged += new System.EventHandler(this.chkBox_light_CheckedChanged);
            // 
            // tabPage_logExport
            // 
            this.tabPage_logExport.Controls.Add(this.grpBox_logConditions);
            this.tabPage_logExport.Location = new System.Drawing.Point(4, 22);
            this.tabPage_logExport.Name = "tabPage_logExport";
            this.tabPage_logExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_logExport.Size = new System.Drawing.Size(865, 688);
            this.tabPage_logExport.TabIndex = 10;
            this.tabPage_logExport.Text = "ログ出力";
            this.tabPage_logExport.UseVisualStyleBackColor = true;
            // 
            // grpBox_logConditions
            // 
            this.grpBox_logConditions.Controls.Add(this.label_datetime);
            this.grpBox_logConditions.Controls.Add(this.radioBtn_todayLog);
            this.grpBox_logConditions.Controls.Add(this.radioBtn_yesterdayLog);
            this.grpBox_logConditions.Controls.Add(this.label_getLogDate);
            this.grpBox_logConditions.Controls.Add(this.label_outputTime);
            this.grpBox_logConditions.Controls.Add(this.chkBox_addPhoto);
            this.grpBox_logConditions.Controls.Add(this.btn_settingOutputLog);
            this.grpBox_logConditions.Controls.Add(this.btn_settingDirectry);
            this.grpBox_logConditions.Controls.Add(this.txt_logExportDirectry);
            this.grpBox_logConditions.Controls.Add(this.label_exportLogDirectry);
            this.grpBox_logConditions.Controls.Add(this.dateTimePicker_outputTime);
            this.grpBox_logConditions.Location = new System.Drawing.Point(6, 6);
            this.grpBox_logConditions.Name = "grpBox_logConditions";
            this.grpBox_logConditions.Size = new System.Drawing.Size(543, 200);
            this.grpBox_logConditions.TabIndex = 0;
            this.grpBox_logConditions.TabStop = false;
            this.grpBox_logConditions.Text = "出力条件";
            // 
            // label_datetime
            // 
            this.label_datetime.AutoSize = true;
            this.label_datetime.Location = new System.Drawing.Point(17, 66);
            this.label_datetime.Name = "label_datetime";
            this.label_datetime.Size = new System.Drawing.Size(85, 12);
            this.label_datetime.TabIndex = 23;
            this.label_datetime.Text = "(00:00 ～ 23:59)";
            // 
            // radioBtn_todayLog
            // 
            this.radioBtn_todayLog.AutoSize = true;
            this.radioBtn_todayLog.Location = new System.Drawing.Point(112, 52);
            this.radioBtn_todayLog.Name = "radioBtn_todayLog";
            this.radioBtn_todayLog.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_todayLog.TabIndex = 1;
            this.radioBtn_todayLog.TabStop = true;
            this.radioBtn_todayLog.Text = "本日";
            this.radioBtn_todayLog.UseVisualStyleBackColor = true;
            this.radioBtn_todayLog.CheckedChanged += new System.EventHandler(this.radioBtn_todayLog_CheckedChanged);
            // 
            // radioBtn_yesterdayLog
            // 
            this.radioBtn_yesterdayLog.AutoSize = true;
            this.radioBtn_yesterdayLog.Location = new System.Drawing.Point(223, 52);
            this.radioBtn_yesterdayLog.Name = "radioBtn_yesterdayLog";
            this.radioBtn_yesterdayLog.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_yesterdayLog.TabIndex = 2;
            this.radioBtn_yesterdayLog.TabStop = true;
            this.radioBtn_yesterdayLog.Text = "昨日";
            this.radioBtn_yesterdayLog.UseVisualStyleBackColor = true;
            this.radioBtn_yesterdayLog.CheckedChanged += new System.EventHandler(this.radioBtn_yesterdayLog_CheckedChanged);
            // 
            // label_getLogDate
            // 
            this.label_getLogDate.AutoSize = true;
            this.label_getLogDate.Location = new System.Drawing.Point(17, 54);
            this.label_getLogDate.Name = "label_getLogDate";
            this.label_getLogDate.Size = new System.Drawing.Size(65, 12);
            this.label_getLogDate.TabIndex = 20;
            this.label_getLogDate.Text = "情報取得日";
            // 
            // label_outputTime
            // 
            this.label_outputTime.AutoSize = true;
            this.label_outputTime.Location = new System.Drawing.Point(17, 23);
            this.label_outputTime.Name = "label_outputTime";
            this.label_outputTime.Size = new System.Drawing.Size(53, 12);
            this.label_outputTime.TabIndex = 19;
            this.label_outputTime.Text = "発行時刻";
            // 
            // chkBox_addPhoto
            // 
            this.chkBox_addPhoto.AutoSize = true;
            this.chkBox_addPhoto.Location = new System.Drawing.Point(19, 95);
            this.chkBox_addPhoto.Name = "chkBox_addPhoto";
            this.chkBox_addPhoto.Size = new System.Drawing.Size(79, 16);
            this.chkBox_addPhoto.TabIndex = 3;
            this.chkBox_addPhoto.Text = "画像を含む";
            this.chkBox_addPhoto.UseVisualStyleBackColor = true;
            // 
            // btn_settingOutputLog
            // 
            this.btn_settingOutputLog.Location = new System.Drawing.Point(193, 167);
            this.btn_settingOutputLog.Name = "btn_settingOutputLog";
            this.btn_settingOutputLog.Size = new System.Drawing.Size(156, 23);
            this.btn_settingOutputLog.TabIndex = 6;
            this.btn_settingOutputLog.Text = "変更する";
            this.btn_settingOutputLog.UseVisualStyleBackColor = true;
            this.btn_settingOutputLog.Click += new System.EventHandler(this.btn_settingOutputLog_Click);
            // 
            // btn_settingDirectry
            // 
            this.btn_settingDirectry.Location = new System.Drawing.Point(449, 124);
            this.btn_settingDirectry.Name = "btn_settingDirectry";
            this.btn_settingDirectry.Size = new System.Drawing.Size(79, 23);
            this.btn_settingDirectry.TabIndex = 5;
            this.btn_settingDirectry.Text = "変更する";
            this.btn_settingDirectry.UseVisualStyleBackColor = true;
            this.btn_settingDirectry.Click += new System.EventHandler(this.btn_settingDirectry_Click);
            // 
            // txt_logExportDirectry
            // 
            this.txt_logExportDirectry.Location = new System.Drawing.Point(112, 126);
            this.txt_logExportDirectry.Name = "txt_logExportDirectry";
            this.txt_logExportDirectry.Size = new System.Drawing.Size(331, 19);
            this.txt_logExportDirectry.TabIndex = 4;
            // 
            // label_exportLogDirectry
            // 
            this.label_exportLogDirectry.AutoSize = true;
            this.label_exportLogDirectry.Location = new System.Drawing.Point(17, 129);
            this.label_exportLogDirectry.Name = "label_exportLogDirectry";
            this.label_exportLogDirectry.Size = new System.Drawing.Size(41, 12);
            this.label_exportLogDirectry.TabIndex = 16;
            this.label_exportLogDirectry.Text = "出力先";
            // 
            // dateTimePicker_outputTime
            // 
            this.dateTimePicker_outputTime.CustomFormat = "HH:mm";
            this.dateTimePicker_outputTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker_outputTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_outputTime.Location = new System.Drawing.Point(112, 18);
            this.dateTimePicker_outputTime.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker_outputTime.Name = "dateTimePicker_outputTime";
            this.dateTimePicker_outputTime.ShowUpDown = true;
            this.dateTimePicker_outputTime.Size = new System.Drawing.Size(73, 19);
            this.dateTimePicker_outputTime.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // groupCheckBox
            // 
            this.groupCheckBox.AutoSize = true;
            this.groupCheckBox.Location = new System.Drawing.Point(6, 127);
            this.groupCheckBox.Name = "groupCheckBox";
            this.groupCheckBox.Size = new System.Drawing.Size(74, 16);
            this.groupCheckBox.TabIndex = 6;
            this.groupCheckBox.Text = "グループ名";
            this.groupCheckBox.UseVisualStyleBackColor = true;
            // 
            // UserCtrl_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UserCtrl_Settings";
            this.Size = new System.Drawing.Size(873, 714);
            this.Load += new System.EventHandler(this.UserCtrl_Settings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Basic.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_HTTPport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Port)).EndInit();
            this.tabPage_dashboard.ResumeLayout(false);
            this.gb_dspAlert.ResumeLayout(false);
            this.gb_dspAlert.PerformLayout();
            this.gb_dspRecog.ResumeLayout(false);
            this.gb_dspRecog.PerformLayout();
            this.tabPage_upFirm.ResumeLayout(false);
            this.tabPage_upFirm.PerformLayout();
            this.tabPage_bodyTemp.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCompensation)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage_display.ResumeLayout(false);
            this.tabPage_display.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.afterLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.tabPage_audioGuide.ResumeLayout(false);
            this.tabPage_audioGuide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SpeechMsgList)).EndInit();
            this.license_tab.ResumeLayout(false);
            this.license_groupBox.ResumeLayout(false);
            this.license_groupBox.PerformLayout();
            this.tabPage_loginSetting.ResumeLayout(false);
            this.grpbox_loginPwd.ResumeLayout(false);
            this.grpbox_loginPwd.PerformLayout();
            this.mailtab.ResumeLayout(false);
            this.mailtab.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage_attendanceCSV.ResumeLayout(false);
            this.grpbox_attendence.ResumeLayout(false);
            this.grpbox_attendence.PerformLayout();
            this.tabPage_printSetting.ResumeLayout(false);
            this.grpBox_printEdit.ResumeLayout(false);
            this.grpBox_printEdit.PerformLayout();
            this.tabPage_warningLight.ResumeLayout(false);
            this.grpBox_lightAlert.ResumeLayout(false);
            this.grpBox_lightAlert.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage_logExport.ResumeLayout(false);
            this.grpBox_logConditions.ResumeLayout(false);
            this.grpBox_logConditions.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Basic;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_User;
        private System.Windows.Forms.TextBox txt_Passwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownLogNum;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label login_Status;
        private System.Windows.Forms.Button btn_UpdateBasic;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown num_HTTPport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown num_Port;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_IPaddr;
        private System.Windows.Forms.TabPage tabPage_dashboard;
        private System.Windows.Forms.Button btn_SaveDashboard;
        private System.Windows.Forms.GroupBox gb_dspAlert;
        private System.Windows.Forms.CheckBox dspOnAlert_Mask;
        private System.Windows.Forms.CheckBox dspOnAlert_Temp;
        private System.Windows.Forms.CheckBox dspOnAlert_Face;
        private System.Windows.Forms.GroupBox gb_dspRecog;
        private System.Windows.Forms.CheckBox dspOnRecog_Group;
        private System.Windows.Forms.CheckBox dspOnRecog_Gate;
        private System.Windows.Forms.CheckBox dspOnRecog_Mask;
        private System.Windows.Forms.CheckBox dspOnRecog_Temp;
        private System.Windows.Forms.CheckBox dspOnRecog_UserName;
        private System.Windows.Forms.CheckBox dspOnRecog_Date;
        private System.Windows.Forms.TabPage tabPage_upFirm;
        private System.Windows.Forms.ProgressBar progressBar_upGrade;
        private System.Windows.Forms.Label label_upgradeState;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button doUpgrade;
        private System.Windows.Forms.TabPage tabPage_bodyTemp;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown temp_NormLow;
        private System.Windows.Forms.NumericUpDown temp_NormHigh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown tempCompensation;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox use_TempDetect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radio_RecogOnly;
        private System.Windows.Forms.RadioButton radio_DenyAbNorm;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_AbnormalTempTrial;
        private System.Windows.Forms.Button btn_NormalTempTrial;
        private System.Windows.Forms.TextBox text_AbNormSpeak;
        private System.Windows.Forms.CheckBox chk_useAbNormSpeak;
        private System.Windows.Forms.TextBox text_AbNormDisp;
        private System.Windows.Forms.CheckBox chk_AbNormDisp;
        private System.Windows.Forms.TextBox text_NormalSpeak;
        private System.Windows.Forms.CheckBox chk_useNormalSpeak;
        private System.Windows.Forms.TextBox text_NormalDisp;
        private System.Windows.Forms.CheckBox chk_useNormalDisp;
        private System.Windows.Forms.Button btn_UpdateBodyTemp;
        private System.Windows.Forms.TabPage tabPage_display;
        private System.Windows.Forms.PictureBox afterLogo;
        private System.Windows.Forms.Label label_afterLogo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.Button btnLogoReset;
        private System.Windows.Forms.Button btnLogoUpdate;
        private System.Windows.Forms.TabPage tabPage_audioGuide;
        private System.Windows.Forms.DataGridView dgv_SpeechMsgList;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn guide;
        private System.Windows.Forms.DataGridViewTextBoxColumn def;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewCheckBoxColumn use;
        private System.Windows.Forms.Button btn_RestoreAudioGuide;
        private System.Windows.Forms.CheckBox chkSpeech;
        private System.Windows.Forms.Button btn_UpdateAudioGuide;
        private System.Windows.Forms.TabPage license_tab;
        private System.Windows.Forms.GroupBox license_groupBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox input_licenseBox5;
        private System.Windows.Forms.TextBox input_licenseBox4;
        private System.Windows.Forms.TextBox input_licenseBox3;
        private System.Windows.Forms.TextBox input_licenseBox2;
        private System.Windows.Forms.Button btn_licenseOK;
        private System.Windows.Forms.TextBox input_licenseBox1;
        private System.Windows.Forms.TabPage tabPage_loginSetting;
        private System.Windows.Forms.GroupBox grpbox_loginPwd;
        private System.Windows.Forms.TextBox txt_nowPw;
        private System.Windows.Forms.Label label_nowPwd;
        private System.Windows.Forms.Button Btn_loginSetting;
        private System.Windows.Forms.TextBox txt_ReLoginPw;
        private System.Windows.Forms.TextBox txt_newLogPw;
        private System.Windows.Forms.Label label_PwdReWrite;
        private System.Windows.Forms.Label label_newPwd;
        private System.Windows.Forms.TabPage mailtab;
        private System.Windows.Forms.CheckBox DEPCheckBox;
        private System.Windows.Forms.Button testSendMailButton;
        private System.Windows.Forms.CheckBox admissionCheckBox;
        private System.Windows.Forms.CheckBox maskCheckBox;
        private System.Windows.Forms.CheckBox tempCheckBox;
        private System.Windows.Forms.CheckBox mailCheckBox;
        private System.Windows.Forms.Button saveMailSetting;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label DEPcomment;
        private System.Windows.Forms.TextBox fromMailAddress;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox smtpBox;
        private System.Windows.Forms.TextBox userBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label smtpAddress;
        private System.Windows.Forms.TextBox userPassBox;
        private System.Windows.Forms.Label userName;
        private System.Windows.Forms.TextBox portBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button resetText;
        private System.Windows.Forms.TextBox mailTitle;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox template;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox toMailAddress;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage_attendanceCSV;
        private System.Windows.Forms.GroupBox grpbox_attendence;
        private System.Windows.Forms.Label ErrorMsg;
        private System.Windows.Forms.Label ErrorMsgTerminal;
        private System.Windows.Forms.Button btn_outputNow;
        private System.Windows.Forms.Label label_AttendDirectry;
        private System.Windows.Forms.TextBox txt_outputFolder;
        private System.Windows.Forms.Button btn_SelectDirectry;
        private System.Windows.Forms.Button btn_UpdateCSVExportTimer;
        private System.Windows.Forms.Label label_excCordRange;
        private System.Windows.Forms.TextBox txt_exCode;
        private System.Windows.Forms.Label label_AttendExec;
        private System.Windows.Forms.TextBox txt_selectTerminal;
        private System.Windows.Forms.TextBox txt_workClass;
        private System.Windows.Forms.Label label_cordTerminal;
        private System.Windows.Forms.Label label_AttendTerminal;
        private System.Windows.Forms.Label label_WorkCordRange;
        private System.Windows.Forms.Label label_AttendClass;
        private System.Windows.Forms.Label label_AttendDate;
        private System.Windows.Forms.RadioButton rdobtn_today;
        private System.Windows.Forms.RadioButton rdobtn_ytd;
        private System.Windows.Forms.Label label_AttendIssueTime;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label_manegeWorkAttendance;
        private System.Windows.Forms.TabPage tabPage_printSetting;
        private System.Windows.Forms.GroupBox grpBox_printEdit;
        private System.Windows.Forms.CheckBox chkBox_printGateClose;
        private System.Windows.Forms.CheckBox chkBox_printGateOpen;
        private System.Windows.Forms.CheckBox chkBox_printGateAll;
        private System.Windows.Forms.Label label_printTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_PrintMsgNotAdmission;
        private System.Windows.Forms.TextBox txt_PrintMsgAdmission;
        private System.Windows.Forms.Button btn_PrintSetting;
        private System.Windows.Forms.Label label_change;
        private System.Windows.Forms.RadioButton rdobtn_printFalse;
        private System.Windows.Forms.Label label_printSelectPaper;
        private System.Windows.Forms.RadioButton rdobtn_PrintTrue;
        private System.Windows.Forms.Label label_printBasic;
        private System.Windows.Forms.Button btn_selectPrintFile;
        private System.Windows.Forms.TextBox txt_printFilePath;
        private System.Windows.Forms.TabPage tabPage_warningLight;
        private System.Windows.Forms.Button btn_settingLightAlert;
        private System.Windows.Forms.GroupBox grpBox_lightAlert;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txt_alertOrder;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txt_voiceBlackList;
        private System.Windows.Forms.CheckBox chkBox_voiceBlackList;
        private System.Windows.Forms.TextBox txt_buzzerBlackList;
        private System.Windows.Forms.CheckBox chkBox_buzzerBlackList;
        private System.Windows.Forms.TextBox txt_voiceFever;
        private System.Windows.Forms.CheckBox chkBox_voiceFever;
        private System.Windows.Forms.TextBox txt_buzzerFever;
        private System.Windows.Forms.CheckBox chkBox_buzzerFever;
        private System.Windows.Forms.TextBox txt_voiceNoMask;
        private System.Windows.Forms.CheckBox chkBox_voiceNoMask;
        private System.Windows.Forms.TextBox txt_buzzerNoMask;
        private System.Windows.Forms.CheckBox chkBox_buzzerNoMask;
        private System.Windows.Forms.TextBox txt_voiceStranger;
        private System.Windows.Forms.CheckBox chkBox_voiceStranger;
        private System.Windows.Forms.TextBox txt_buzzerStranger;
        private System.Windows.Forms.CheckBox chkBox_buzzerStranger;
        private System.Windows.Forms.TextBox txt_voiceGateClose;
        private System.Windows.Forms.CheckBox chkBox_voiceGateClose;
        private System.Windows.Forms.TextBox txt_buzzerGateClose;
        private System.Windows.Forms.CheckBox chkBox_buzzerGateClose;
        private System.Windows.Forms.TextBox txt_voiceGateOpen;
        private System.Windows.Forms.CheckBox chkBox_voiceGateOpen;
        private System.Windows.Forms.TextBox txt_buzzerGateOpen;
        private System.Windows.Forms.CheckBox chkBox_buzzerGateOpen;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label_testResult;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btn_connectLight;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_lightIPAddrr;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chkBox_light;
        private System.Windows.Forms.TabPage tabPage_logExport;
        private System.Windows.Forms.GroupBox grpBox_logConditions;
        private System.Windows.Forms.Label label_datetime;
        private System.Windows.Forms.RadioButton radioBtn_todayLog;
        private System.Windows.Forms.RadioButton radioBtn_yesterdayLog;
        private System.Windows.Forms.Label label_getLogDate;
        private System.Windows.Forms.Label label_outputTime;
        private System.Windows.Forms.CheckBox chkBox_addPhoto;
        private System.Windows.Forms.Button btn_settingOutputLog;
        private System.Windows.Forms.Button btn_settingDirectry;
        private System.Windows.Forms.TextBox txt_logExportDirectry;
        private System.Windows.Forms.Label label_exportLogDirectry;
        private System.Windows.Forms.DateTimePicker dateTimePicker_outputTime;
        private System.Windows.Forms.CheckBox groupCheckBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
    }
}
