namespace DDC_cofigurator_control_software
{
    partial class Form1
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabMonitoring = new System.Windows.Forms.TabPage();
            this.TabConfigurator = new System.Windows.Forms.TabPage();
            this.TabRemoteConfig = new System.Windows.Forms.TabPage();
            this.TpDatalogger = new System.Windows.Forms.TabPage();
            this.GbInput1Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI1 = new System.Windows.Forms.Label();
            this.LbActualUI1 = new System.Windows.Forms.Label();
            this.GbInput2Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI2 = new System.Windows.Forms.Label();
            this.LbActualUI2 = new System.Windows.Forms.Label();
            this.GbInput3Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI3 = new System.Windows.Forms.Label();
            this.LbActualUI3 = new System.Windows.Forms.Label();
            this.GbInput4Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI4 = new System.Windows.Forms.Label();
            this.LbActualUI4 = new System.Windows.Forms.Label();
            this.GbInput5Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI5 = new System.Windows.Forms.Label();
            this.LbActualUI5 = new System.Windows.Forms.Label();
            this.GbInput6Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI6 = new System.Windows.Forms.Label();
            this.LbActualUI6 = new System.Windows.Forms.Label();
            this.GbInput7Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI7 = new System.Windows.Forms.Label();
            this.LbActualUI7 = new System.Windows.Forms.Label();
            this.GbInput8Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI8 = new System.Windows.Forms.Label();
            this.LbActualUI8 = new System.Windows.Forms.Label();
            this.GbInput9Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI9 = new System.Windows.Forms.Label();
            this.LbActualUI9 = new System.Windows.Forms.Label();
            this.GbInput10Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI10 = new System.Windows.Forms.Label();
            this.LbActualUI10 = new System.Windows.Forms.Label();
            this.GbInput11Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI11 = new System.Windows.Forms.Label();
            this.LbActualUI11 = new System.Windows.Forms.Label();
            this.GbInput12Status = new System.Windows.Forms.GroupBox();
            this.LbRawUI12 = new System.Windows.Forms.Label();
            this.LbActualUI12 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.LbCalculateInput1 = new System.Windows.Forms.Label();
            this.LbCalculateInput2 = new System.Windows.Forms.Label();
            this.LbCalculateInput3 = new System.Windows.Forms.Label();
            this.LbCalculateInput4 = new System.Windows.Forms.Label();
            this.LbCalculateInput5 = new System.Windows.Forms.Label();
            this.LbCalculateInput6 = new System.Windows.Forms.Label();
            this.LbCalculateInput7 = new System.Windows.Forms.Label();
            this.LbCalculateInput8 = new System.Windows.Forms.Label();
            this.LbCalculateInput9 = new System.Windows.Forms.Label();
            this.LbCalculateInput10 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.LbAO01 = new System.Windows.Forms.Label();
            this.LbAO02 = new System.Windows.Forms.Label();
            this.LbAO03 = new System.Windows.Forms.Label();
            this.LbAO04 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.PbRelay1 = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.PbRelay2 = new System.Windows.Forms.PictureBox();
            this.label39 = new System.Windows.Forms.Label();
            this.PbRelay3 = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.PbRelay4 = new System.Windows.Forms.PictureBox();
            this.label41 = new System.Windows.Forms.Label();
            this.PbRelay5 = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.PbRelay6 = new System.Windows.Forms.PictureBox();
            this.groupBox55 = new System.Windows.Forms.GroupBox();
            this.LbTime = new System.Windows.Forms.Label();
            this.groupBox51 = new System.Windows.Forms.GroupBox();
            this.label80 = new System.Windows.Forms.Label();
            this.PbSchedule1 = new System.Windows.Forms.PictureBox();
            this.label81 = new System.Windows.Forms.Label();
            this.PbSchedule2 = new System.Windows.Forms.PictureBox();
            this.label82 = new System.Windows.Forms.Label();
            this.PbSchedule3 = new System.Windows.Forms.PictureBox();
            this.label83 = new System.Windows.Forms.Label();
            this.PbSchedule4 = new System.Windows.Forms.PictureBox();
            this.label84 = new System.Windows.Forms.Label();
            this.PbSchedule5 = new System.Windows.Forms.PictureBox();
            this.label85 = new System.Windows.Forms.Label();
            this.PbSchedule6 = new System.Windows.Forms.PictureBox();
            this.label86 = new System.Windows.Forms.Label();
            this.PbSchedule7 = new System.Windows.Forms.PictureBox();
            this.label87 = new System.Windows.Forms.Label();
            this.PbSchedule8 = new System.Windows.Forms.PictureBox();
            this.groupBox52 = new System.Windows.Forms.GroupBox();
            this.label92 = new System.Windows.Forms.Label();
            this.PbSchedule9 = new System.Windows.Forms.PictureBox();
            this.label93 = new System.Windows.Forms.Label();
            this.PbSchedule10 = new System.Windows.Forms.PictureBox();
            this.label94 = new System.Windows.Forms.Label();
            this.PbSchedule11 = new System.Windows.Forms.PictureBox();
            this.label95 = new System.Windows.Forms.Label();
            this.PbSchedule12 = new System.Windows.Forms.PictureBox();
            this.LbStatusOverview = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.label77 = new System.Windows.Forms.Label();
            this.CbConnectComport = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.CbConnectBaud = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.CbConnectProtocol = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.TbConnectAddress = new System.Windows.Forms.TextBox();
            this.BtConnect = new System.Windows.Forms.Button();
            this.BtReadDDC = new System.Windows.Forms.Button();
            this.BtWriteDDC = new System.Windows.Forms.Button();
            this.BtLoadPC = new System.Windows.Forms.Button();
            this.BtSavePC = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox57 = new System.Windows.Forms.GroupBox();
            this.TbGlobalStatus = new System.Windows.Forms.TextBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.CbUISelectPin = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.CbUIType = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.TbUICalib = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.TbUIMinInput = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.TbUIMaxInput = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.TbUIMinReal = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.TbUIMaxReal = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.CbUIConnectChannel = new System.Windows.Forms.ComboBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.CbCalculateChannel = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.CbCalculateFunction = new System.Windows.Forms.ComboBox();
            this.groupBox53 = new System.Windows.Forms.GroupBox();
            this.label91 = new System.Windows.Forms.Label();
            this.CbScheduleHour = new System.Windows.Forms.ComboBox();
            this.label96 = new System.Windows.Forms.Label();
            this.TbScheduleStartTime = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.TbScheduleActiveTime = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.CbScheduleDelay = new System.Windows.Forms.ComboBox();
            this.label99 = new System.Windows.Forms.Label();
            this.TbScheduleDelayTime = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.TbUpdateHour = new System.Windows.Forms.TextBox();
            this.BtUpdateTime = new System.Windows.Forms.Button();
            this.label89 = new System.Windows.Forms.Label();
            this.LbTime1 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.CbAOSelectPin = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.CbAOOverrideEnable = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.TbAOOverrideValue = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.CbAOConnectChannel = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.TbAOSetpoint = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.TbAOPValue = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.TbAOIValue = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.TbAODValue = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.TbAOTValue = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.TbAOMaxOutput = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.TbAOMinOutput = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CbAOControlMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TbAODelayON = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.TbAODelayOFF = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.CbAOControlEnable = new System.Windows.Forms.ComboBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.label65 = new System.Windows.Forms.Label();
            this.CbRelaySetDOPin = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.CbRelayOverrideEnable = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.CbRelayOverrideValue = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.CbRelayConnectChannel = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.TbRelaySetpoint = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.TbRelayDiffValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CbRelayControlMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TbRelayDelayON = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.TbRelayDelayOFF = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.CbRelayControlEnable = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.TbRelayDelayTurn = new System.Windows.Forms.TextBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.CbPowerON = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.CbControlFrom = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.CbRemoteCommand = new System.Windows.Forms.ComboBox();
            this.groupBox47 = new System.Windows.Forms.GroupBox();
            this.label72 = new System.Windows.Forms.Label();
            this.CbRemoteBaud = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.TbNumberOfPoint = new System.Windows.Forms.TextBox();
            this.BtLoadPoint = new System.Windows.Forms.Button();
            this.BtUpdatePoint = new System.Windows.Forms.Button();
            this.BtSaveFile = new System.Windows.Forms.Button();
            this.BtLoadFile = new System.Windows.Forms.Button();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.LbPointStatus = new System.Windows.Forms.Label();
            this.TablePointList = new System.Windows.Forms.DataGridView();
            this.ClNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClModbusAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClModbusType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClInternalID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClReadOrWrite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TbLogUI01 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TbLogUI02 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TbLogUI03 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TbLogUI04 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TbLogUI05 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TbLogUI06 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TbLogUI07 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TbLogUI08 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TbLogUI09 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TbLogUI10 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TbLogUI11 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TbLogUI12 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TbLogAO01 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TbLogAO02 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TbLogAO03 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TbLogAO04 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.TbLogDO01 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.TbLogDO02 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TbLogDO03 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.TbLogDO04 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.TbLogDO05 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.TbLogDO06 = new System.Windows.Forms.TextBox();
            this.groupBox46 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.TbLogTimeCycle = new System.Windows.Forms.TextBox();
            this.BtLogStart = new System.Windows.Forms.Button();
            this.BtLogPause = new System.Windows.Forms.Button();
            this.BtLogFolder = new System.Windows.Forms.Button();
            this.SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.TimerUpdateScreen = new System.Windows.Forms.Timer(this.components);
            this.LogTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.TablePointList)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.TabMonitoring);
            this.tabControl1.Controls.Add(this.TabConfigurator);
            this.tabControl1.Controls.Add(this.TabRemoteConfig);
            this.tabControl1.Controls.Add(this.TpDatalogger);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndex = 0;
            this.TabMonitoring.Controls.Add(this.GbInput1Status);
            this.TabMonitoring.Controls.Add(this.GbInput2Status);
            this.TabMonitoring.Controls.Add(this.GbInput3Status);
            this.TabMonitoring.Controls.Add(this.GbInput4Status);
            this.TabMonitoring.Controls.Add(this.GbInput5Status);
            this.TabMonitoring.Controls.Add(this.GbInput6Status);
            this.TabMonitoring.Controls.Add(this.GbInput7Status);
            this.TabMonitoring.Controls.Add(this.GbInput8Status);
            this.TabMonitoring.Controls.Add(this.GbInput9Status);
            this.TabMonitoring.Controls.Add(this.GbInput10Status);
            this.TabMonitoring.Controls.Add(this.GbInput11Status);
            this.TabMonitoring.Controls.Add(this.GbInput12Status);
            this.TabMonitoring.Controls.Add(this.groupBox13);
            this.TabMonitoring.Controls.Add(this.groupBox23);
            this.TabMonitoring.Controls.Add(this.groupBox24);
            this.TabMonitoring.Controls.Add(this.groupBox55);
            this.TabMonitoring.Controls.Add(this.groupBox51);
            this.TabMonitoring.Controls.Add(this.groupBox52);
            this.TabMonitoring.Controls.Add(this.LbStatusOverview);
            this.TabMonitoring.Text = "Monitoring";
            this.TabConfigurator.Controls.Add(this.groupBox25);
            this.TabConfigurator.Controls.Add(this.groupBox57);
            this.TabConfigurator.Controls.Add(this.groupBox26);
            this.TabConfigurator.Controls.Add(this.groupBox28);
            this.TabConfigurator.Controls.Add(this.groupBox53);
            this.TabConfigurator.Controls.Add(this.groupBox27);
            this.TabConfigurator.Controls.Add(this.groupBox29);
            this.TabConfigurator.Controls.Add(this.groupBox30);
            this.TabConfigurator.Text = "Configurator";
            this.TabRemoteConfig.Controls.Add(this.groupBox47);
            this.TabRemoteConfig.Controls.Add(this.TablePointList);
            this.TabRemoteConfig.Text = "Point list";
            this.TpDatalogger.Controls.Add(this.groupBox4);
            this.TpDatalogger.Controls.Add(this.groupBox46);
            this.TpDatalogger.Text = "Data logger";
            this.GbInput1Status.Controls.Add(this.LbRawUI1);
            this.GbInput1Status.Controls.Add(this.LbActualUI1);
            this.GbInput1Status.Location = new System.Drawing.Point(6, 6);
            this.GbInput1Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI1.AutoSize = true;
            this.LbRawUI1.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI1.AutoSize = true;
            this.LbActualUI1.Location = new System.Drawing.Point(8, 37);
            this.GbInput2Status.Controls.Add(this.LbRawUI2);
            this.GbInput2Status.Controls.Add(this.LbActualUI2);
            this.GbInput2Status.Location = new System.Drawing.Point(272, 6);
            this.GbInput2Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI2.AutoSize = true;
            this.LbRawUI2.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI2.AutoSize = true;
            this.LbActualUI2.Location = new System.Drawing.Point(8, 37);
            this.GbInput3Status.Controls.Add(this.LbRawUI3);
            this.GbInput3Status.Controls.Add(this.LbActualUI3);
            this.GbInput3Status.Location = new System.Drawing.Point(538, 6);
            this.GbInput3Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI3.AutoSize = true;
            this.LbRawUI3.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI3.AutoSize = true;
            this.LbActualUI3.Location = new System.Drawing.Point(8, 37);
            this.GbInput4Status.Controls.Add(this.LbRawUI4);
            this.GbInput4Status.Controls.Add(this.LbActualUI4);
            this.GbInput4Status.Location = new System.Drawing.Point(804, 6);
            this.GbInput4Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI4.AutoSize = true;
            this.LbRawUI4.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI4.AutoSize = true;
            this.LbActualUI4.Location = new System.Drawing.Point(8, 37);
            this.GbInput5Status.Controls.Add(this.LbRawUI5);
            this.GbInput5Status.Controls.Add(this.LbActualUI5);
            this.GbInput5Status.Location = new System.Drawing.Point(6, 72);
            this.GbInput5Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI5.AutoSize = true;
            this.LbRawUI5.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI5.AutoSize = true;
            this.LbActualUI5.Location = new System.Drawing.Point(8, 37);
            this.GbInput6Status.Controls.Add(this.LbRawUI6);
            this.GbInput6Status.Controls.Add(this.LbActualUI6);
            this.GbInput6Status.Location = new System.Drawing.Point(272, 72);
            this.GbInput6Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI6.AutoSize = true;
            this.LbRawUI6.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI6.AutoSize = true;
            this.LbActualUI6.Location = new System.Drawing.Point(8, 37);
            this.GbInput7Status.Controls.Add(this.LbRawUI7);
            this.GbInput7Status.Controls.Add(this.LbActualUI7);
            this.GbInput7Status.Location = new System.Drawing.Point(538, 72);
            this.GbInput7Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI7.AutoSize = true;
            this.LbRawUI7.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI7.AutoSize = true;
            this.LbActualUI7.Location = new System.Drawing.Point(8, 37);
            this.GbInput8Status.Controls.Add(this.LbRawUI8);
            this.GbInput8Status.Controls.Add(this.LbActualUI8);
            this.GbInput8Status.Location = new System.Drawing.Point(804, 72);
            this.GbInput8Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI8.AutoSize = true;
            this.LbRawUI8.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI8.AutoSize = true;
            this.LbActualUI8.Location = new System.Drawing.Point(8, 37);
            this.GbInput9Status.Controls.Add(this.LbRawUI9);
            this.GbInput9Status.Controls.Add(this.LbActualUI9);
            this.GbInput9Status.Location = new System.Drawing.Point(6, 138);
            this.GbInput9Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI9.AutoSize = true;
            this.LbRawUI9.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI9.AutoSize = true;
            this.LbActualUI9.Location = new System.Drawing.Point(8, 37);
            this.GbInput10Status.Controls.Add(this.LbRawUI10);
            this.GbInput10Status.Controls.Add(this.LbActualUI10);
            this.GbInput10Status.Location = new System.Drawing.Point(272, 138);
            this.GbInput10Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI10.AutoSize = true;
            this.LbRawUI10.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI10.AutoSize = true;
            this.LbActualUI10.Location = new System.Drawing.Point(8, 37);
            this.GbInput11Status.Controls.Add(this.LbRawUI11);
            this.GbInput11Status.Controls.Add(this.LbActualUI11);
            this.GbInput11Status.Location = new System.Drawing.Point(538, 138);
            this.GbInput11Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI11.AutoSize = true;
            this.LbRawUI11.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI11.AutoSize = true;
            this.LbActualUI11.Location = new System.Drawing.Point(8, 37);
            this.GbInput12Status.Controls.Add(this.LbRawUI12);
            this.GbInput12Status.Controls.Add(this.LbActualUI12);
            this.GbInput12Status.Location = new System.Drawing.Point(804, 138);
            this.GbInput12Status.Size = new System.Drawing.Size(260, 60);
            this.LbRawUI12.AutoSize = true;
            this.LbRawUI12.Location = new System.Drawing.Point(8, 18);
            this.LbActualUI12.AutoSize = true;
            this.LbActualUI12.Location = new System.Drawing.Point(8, 37);
            this.groupBox13.Controls.Add(this.LbCalculateInput1);
            this.groupBox13.Controls.Add(this.LbCalculateInput2);
            this.groupBox13.Controls.Add(this.LbCalculateInput3);
            this.groupBox13.Controls.Add(this.LbCalculateInput4);
            this.groupBox13.Controls.Add(this.LbCalculateInput5);
            this.groupBox13.Controls.Add(this.LbCalculateInput6);
            this.groupBox13.Controls.Add(this.LbCalculateInput7);
            this.groupBox13.Controls.Add(this.LbCalculateInput8);
            this.groupBox13.Controls.Add(this.LbCalculateInput9);
            this.groupBox13.Controls.Add(this.LbCalculateInput10);
            this.groupBox13.Location = new System.Drawing.Point(6, 206);
            this.groupBox13.Size = new System.Drawing.Size(260, 225);
            this.groupBox13.Text = "Calculate values";
            this.LbCalculateInput1.AutoSize = true;
            this.LbCalculateInput1.Location = new System.Drawing.Point(8, 20);
            this.LbCalculateInput2.AutoSize = true;
            this.LbCalculateInput2.Location = new System.Drawing.Point(8, 40);
            this.LbCalculateInput3.AutoSize = true;
            this.LbCalculateInput3.Location = new System.Drawing.Point(8, 60);
            this.LbCalculateInput4.AutoSize = true;
            this.LbCalculateInput4.Location = new System.Drawing.Point(8, 80);
            this.LbCalculateInput5.AutoSize = true;
            this.LbCalculateInput5.Location = new System.Drawing.Point(8, 100);
            this.LbCalculateInput6.AutoSize = true;
            this.LbCalculateInput6.Location = new System.Drawing.Point(8, 120);
            this.LbCalculateInput7.AutoSize = true;
            this.LbCalculateInput7.Location = new System.Drawing.Point(8, 140);
            this.LbCalculateInput8.AutoSize = true;
            this.LbCalculateInput8.Location = new System.Drawing.Point(8, 160);
            this.LbCalculateInput9.AutoSize = true;
            this.LbCalculateInput9.Location = new System.Drawing.Point(8, 180);
            this.LbCalculateInput10.AutoSize = true;
            this.LbCalculateInput10.Location = new System.Drawing.Point(8, 200);
            this.groupBox23.Controls.Add(this.LbAO01);
            this.groupBox23.Controls.Add(this.LbAO02);
            this.groupBox23.Controls.Add(this.LbAO03);
            this.groupBox23.Controls.Add(this.LbAO04);
            this.groupBox23.Location = new System.Drawing.Point(272, 206);
            this.groupBox23.Size = new System.Drawing.Size(260, 105);
            this.groupBox23.Text = "Analog outputs";
            this.LbAO01.AutoSize = true;
            this.LbAO01.Location = new System.Drawing.Point(8, 20);
            this.LbAO02.AutoSize = true;
            this.LbAO02.Location = new System.Drawing.Point(8, 40);
            this.LbAO03.AutoSize = true;
            this.LbAO03.Location = new System.Drawing.Point(8, 60);
            this.LbAO04.AutoSize = true;
            this.LbAO04.Location = new System.Drawing.Point(8, 80);
            this.groupBox24.Controls.Add(this.label37);
            this.groupBox24.Controls.Add(this.PbRelay1);
            this.groupBox24.Controls.Add(this.label38);
            this.groupBox24.Controls.Add(this.PbRelay2);
            this.groupBox24.Controls.Add(this.label39);
            this.groupBox24.Controls.Add(this.PbRelay3);
            this.groupBox24.Controls.Add(this.label40);
            this.groupBox24.Controls.Add(this.PbRelay4);
            this.groupBox24.Controls.Add(this.label41);
            this.groupBox24.Controls.Add(this.PbRelay5);
            this.groupBox24.Controls.Add(this.label42);
            this.groupBox24.Controls.Add(this.PbRelay6);
            this.groupBox24.Location = new System.Drawing.Point(538, 206);
            this.groupBox24.Size = new System.Drawing.Size(260, 75);
            this.groupBox24.Text = "Relays";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 20);
            this.label37.Text = "DO1";
            this.PbRelay1.Location = new System.Drawing.Point(10, 40);
            this.PbRelay1.Size = new System.Drawing.Size(24, 24);
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(48, 20);
            this.label38.Text = "DO2";
            this.PbRelay2.Location = new System.Drawing.Point(50, 40);
            this.PbRelay2.Size = new System.Drawing.Size(24, 24);
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(88, 20);
            this.label39.Text = "DO3";
            this.PbRelay3.Location = new System.Drawing.Point(90, 40);
            this.PbRelay3.Size = new System.Drawing.Size(24, 24);
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(128, 20);
            this.label40.Text = "DO4";
            this.PbRelay4.Location = new System.Drawing.Point(130, 40);
            this.PbRelay4.Size = new System.Drawing.Size(24, 24);
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(168, 20);
            this.label41.Text = "DO5";
            this.PbRelay5.Location = new System.Drawing.Point(170, 40);
            this.PbRelay5.Size = new System.Drawing.Size(24, 24);
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(208, 20);
            this.label42.Text = "DO6";
            this.PbRelay6.Location = new System.Drawing.Point(210, 40);
            this.PbRelay6.Size = new System.Drawing.Size(24, 24);
            this.groupBox55.Controls.Add(this.LbTime);
            this.groupBox55.Location = new System.Drawing.Point(804, 206);
            this.groupBox55.Size = new System.Drawing.Size(260, 75);
            this.groupBox55.Text = "Controller time";
            this.LbTime.AutoSize = true;
            this.LbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.LbTime.Location = new System.Drawing.Point(8, 30);
            this.groupBox51.Controls.Add(this.label80);
            this.groupBox51.Controls.Add(this.PbSchedule1);
            this.groupBox51.Controls.Add(this.label81);
            this.groupBox51.Controls.Add(this.PbSchedule2);
            this.groupBox51.Controls.Add(this.label82);
            this.groupBox51.Controls.Add(this.PbSchedule3);
            this.groupBox51.Controls.Add(this.label83);
            this.groupBox51.Controls.Add(this.PbSchedule4);
            this.groupBox51.Controls.Add(this.label84);
            this.groupBox51.Controls.Add(this.PbSchedule5);
            this.groupBox51.Controls.Add(this.label85);
            this.groupBox51.Controls.Add(this.PbSchedule6);
            this.groupBox51.Controls.Add(this.label86);
            this.groupBox51.Controls.Add(this.PbSchedule7);
            this.groupBox51.Controls.Add(this.label87);
            this.groupBox51.Controls.Add(this.PbSchedule8);
            this.groupBox51.Location = new System.Drawing.Point(538, 287);
            this.groupBox51.Size = new System.Drawing.Size(260, 75);
            this.groupBox51.Text = "Schedule hours";
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(8, 20);
            this.label80.Text = "H1";
            this.PbSchedule1.Location = new System.Drawing.Point(8, 40);
            this.PbSchedule1.Size = new System.Drawing.Size(24, 24);
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(39, 20);
            this.label81.Text = "H2";
            this.PbSchedule2.Location = new System.Drawing.Point(39, 40);
            this.PbSchedule2.Size = new System.Drawing.Size(24, 24);
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(70, 20);
            this.label82.Text = "H3";
            this.PbSchedule3.Location = new System.Drawing.Point(70, 40);
            this.PbSchedule3.Size = new System.Drawing.Size(24, 24);
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(101, 20);
            this.label83.Text = "H4";
            this.PbSchedule4.Location = new System.Drawing.Point(101, 40);
            this.PbSchedule4.Size = new System.Drawing.Size(24, 24);
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(132, 20);
            this.label84.Text = "H5";
            this.PbSchedule5.Location = new System.Drawing.Point(132, 40);
            this.PbSchedule5.Size = new System.Drawing.Size(24, 24);
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(163, 20);
            this.label85.Text = "H6";
            this.PbSchedule6.Location = new System.Drawing.Point(163, 40);
            this.PbSchedule6.Size = new System.Drawing.Size(24, 24);
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(194, 20);
            this.label86.Text = "H7";
            this.PbSchedule7.Location = new System.Drawing.Point(194, 40);
            this.PbSchedule7.Size = new System.Drawing.Size(24, 24);
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(225, 20);
            this.label87.Text = "H8";
            this.PbSchedule8.Location = new System.Drawing.Point(225, 40);
            this.PbSchedule8.Size = new System.Drawing.Size(24, 24);
            this.groupBox52.Controls.Add(this.label92);
            this.groupBox52.Controls.Add(this.PbSchedule9);
            this.groupBox52.Controls.Add(this.label93);
            this.groupBox52.Controls.Add(this.PbSchedule10);
            this.groupBox52.Controls.Add(this.label94);
            this.groupBox52.Controls.Add(this.PbSchedule11);
            this.groupBox52.Controls.Add(this.label95);
            this.groupBox52.Controls.Add(this.PbSchedule12);
            this.groupBox52.Location = new System.Drawing.Point(804, 287);
            this.groupBox52.Size = new System.Drawing.Size(260, 75);
            this.groupBox52.Text = "Schedule delays";
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(8, 20);
            this.label92.Text = "D1";
            this.PbSchedule9.Location = new System.Drawing.Point(8, 40);
            this.PbSchedule9.Size = new System.Drawing.Size(24, 24);
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(48, 20);
            this.label93.Text = "D2";
            this.PbSchedule10.Location = new System.Drawing.Point(48, 40);
            this.PbSchedule10.Size = new System.Drawing.Size(24, 24);
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(88, 20);
            this.label94.Text = "D3";
            this.PbSchedule11.Location = new System.Drawing.Point(88, 40);
            this.PbSchedule11.Size = new System.Drawing.Size(24, 24);
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(128, 20);
            this.label95.Text = "D4";
            this.PbSchedule12.Location = new System.Drawing.Point(128, 40);
            this.PbSchedule12.Size = new System.Drawing.Size(24, 24);
            this.LbStatusOverview.AutoSize = true;
            this.LbStatusOverview.Location = new System.Drawing.Point(275, 320);
            this.groupBox25.Controls.Add(this.label77);
            this.groupBox25.Controls.Add(this.CbConnectComport);
            this.groupBox25.Controls.Add(this.label74);
            this.groupBox25.Controls.Add(this.CbConnectBaud);
            this.groupBox25.Controls.Add(this.label75);
            this.groupBox25.Controls.Add(this.CbConnectProtocol);
            this.groupBox25.Controls.Add(this.label76);
            this.groupBox25.Controls.Add(this.TbConnectAddress);
            this.groupBox25.Controls.Add(this.BtConnect);
            this.groupBox25.Controls.Add(this.BtReadDDC);
            this.groupBox25.Controls.Add(this.BtWriteDDC);
            this.groupBox25.Controls.Add(this.BtLoadPC);
            this.groupBox25.Controls.Add(this.BtSavePC);
            this.groupBox25.Controls.Add(this.progressBar1);
            this.groupBox25.Location = new System.Drawing.Point(6, 6);
            this.groupBox25.Size = new System.Drawing.Size(260, 245);
            this.groupBox25.Text = "Connection";
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(8, 23);
            this.label77.Text = "Com port";
            this.CbConnectComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbConnectComport.Location = new System.Drawing.Point(130, 20);
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(8, 50);
            this.label74.Text = "Baud rate";
            this.CbConnectBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbConnectBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "128000"});
            this.CbConnectBaud.Location = new System.Drawing.Point(130, 47);
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(8, 77);
            this.label75.Text = "Protocol";
            this.CbConnectProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbConnectProtocol.Items.AddRange(new object[] {
            "Modbus RTU"});
            this.CbConnectProtocol.Location = new System.Drawing.Point(130, 74);
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(8, 104);
            this.label76.Text = "Address";
            this.TbConnectAddress.Location = new System.Drawing.Point(130, 101);
            this.TbConnectAddress.Text = "1";
            this.BtConnect.Location = new System.Drawing.Point(8, 128);
            this.BtConnect.Size = new System.Drawing.Size(115, 23);
            this.BtConnect.Text = "Connect";
            this.BtConnect.Click += new System.EventHandler(this.BtConnect_Click);
            this.BtReadDDC.Location = new System.Drawing.Point(8, 157);
            this.BtReadDDC.Size = new System.Drawing.Size(115, 23);
            this.BtReadDDC.Text = "Read DDC";
            this.BtReadDDC.Click += new System.EventHandler(this.BtReadDDC_Click);
            this.BtWriteDDC.Location = new System.Drawing.Point(130, 157);
            this.BtWriteDDC.Size = new System.Drawing.Size(115, 23);
            this.BtWriteDDC.Text = "Write DDC";
            this.BtWriteDDC.Click += new System.EventHandler(this.BtWriteDDC_Click);
            this.BtLoadPC.Location = new System.Drawing.Point(8, 186);
            this.BtLoadPC.Size = new System.Drawing.Size(115, 23);
            this.BtLoadPC.Text = "Load PC";
            this.BtLoadPC.Click += new System.EventHandler(this.BtLoadPC_Click);
            this.BtSavePC.Location = new System.Drawing.Point(130, 186);
            this.BtSavePC.Size = new System.Drawing.Size(115, 23);
            this.BtSavePC.Text = "Save PC";
            this.BtSavePC.Click += new System.EventHandler(this.BtSavePC_Click);
            this.progressBar1.Location = new System.Drawing.Point(8, 215);
            this.progressBar1.Size = new System.Drawing.Size(237, 20);
            this.groupBox57.Controls.Add(this.TbGlobalStatus);
            this.groupBox57.Location = new System.Drawing.Point(6, 257);
            this.groupBox57.Size = new System.Drawing.Size(260, 340);
            this.groupBox57.Text = "Status";
            this.TbGlobalStatus.Location = new System.Drawing.Point(8, 20);
            this.TbGlobalStatus.Multiline = true;
            this.TbGlobalStatus.ReadOnly = true;
            this.TbGlobalStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbGlobalStatus.Size = new System.Drawing.Size(244, 310);
            this.groupBox26.Controls.Add(this.label43);
            this.groupBox26.Controls.Add(this.CbUISelectPin);
            this.groupBox26.Controls.Add(this.label44);
            this.groupBox26.Controls.Add(this.CbUIType);
            this.groupBox26.Controls.Add(this.label45);
            this.groupBox26.Controls.Add(this.TbUICalib);
            this.groupBox26.Controls.Add(this.label46);
            this.groupBox26.Controls.Add(this.TbUIMinInput);
            this.groupBox26.Controls.Add(this.label47);
            this.groupBox26.Controls.Add(this.TbUIMaxInput);
            this.groupBox26.Controls.Add(this.label48);
            this.groupBox26.Controls.Add(this.TbUIMinReal);
            this.groupBox26.Controls.Add(this.label49);
            this.groupBox26.Controls.Add(this.TbUIMaxReal);
            this.groupBox26.Controls.Add(this.label50);
            this.groupBox26.Controls.Add(this.CbUIConnectChannel);
            this.groupBox26.Location = new System.Drawing.Point(272, 6);
            this.groupBox26.Size = new System.Drawing.Size(260, 240);
            this.groupBox26.Text = "Universal input";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 23);
            this.label43.Text = "Input";
            this.CbUISelectPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbUISelectPin.Items.AddRange(new object[] {
            "UI01",
            "UI02",
            "UI03",
            "UI04",
            "UI05",
            "UI06",
            "UI07",
            "UI08",
            "UI09",
            "UI10",
            "UI11",
            "UI12"});
            this.CbUISelectPin.Location = new System.Drawing.Point(130, 20);
            this.CbUISelectPin.SelectedIndexChanged += new System.EventHandler(this.CbUISelectPin_SelectedIndexChanged);
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 50);
            this.label44.Text = "Type";
            this.CbUIType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbUIType.Items.AddRange(new object[] {
            "Voltage 0-10V",
            "Current 4-20mA",
            "Resistance",
            "Digital"});
            this.CbUIType.Location = new System.Drawing.Point(130, 47);
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 77);
            this.label45.Text = "Calibration";
            this.TbUICalib.Location = new System.Drawing.Point(130, 74);
            this.TbUICalib.Text = "0";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 104);
            this.label46.Text = "Min input";
            this.TbUIMinInput.Location = new System.Drawing.Point(130, 101);
            this.TbUIMinInput.Text = "0";
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 131);
            this.label47.Text = "Max input";
            this.TbUIMaxInput.Location = new System.Drawing.Point(130, 128);
            this.TbUIMaxInput.Text = "0";
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 158);
            this.label48.Text = "Min value";
            this.TbUIMinReal.Location = new System.Drawing.Point(130, 155);
            this.TbUIMinReal.Text = "0";
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 185);
            this.label49.Text = "Max value";
            this.TbUIMaxReal.Location = new System.Drawing.Point(130, 182);
            this.TbUIMaxReal.Text = "0";
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 212);
            this.label50.Text = "Connect channel";
            this.CbUIConnectChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbUIConnectChannel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50"});
            this.CbUIConnectChannel.Location = new System.Drawing.Point(130, 209);
            this.groupBox28.Controls.Add(this.label59);
            this.groupBox28.Controls.Add(this.CbCalculateChannel);
            this.groupBox28.Controls.Add(this.label60);
            this.groupBox28.Controls.Add(this.CbCalculateFunction);
            this.groupBox28.Location = new System.Drawing.Point(272, 252);
            this.groupBox28.Size = new System.Drawing.Size(260, 75);
            this.groupBox28.Text = "Calculate";
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 23);
            this.label59.Text = "Channel";
            this.CbCalculateChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbCalculateChannel.Items.AddRange(new object[] {
            "Channel 01",
            "Channel 02",
            "Channel 03",
            "Channel 04",
            "Channel 05",
            "Channel 06",
            "Channel 07",
            "Channel 08",
            "Channel 09",
            "Channel 10"});
            this.CbCalculateChannel.Location = new System.Drawing.Point(130, 20);
            this.CbCalculateChannel.SelectedIndexChanged += new System.EventHandler(this.CbCalculateChannel_SelectedIndexChanged);
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 50);
            this.label60.Text = "Function";
            this.CbCalculateFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbCalculateFunction.Items.AddRange(new object[] {
            "None",
            "Average",
            "Minimum",
            "Maximum"});
            this.CbCalculateFunction.Location = new System.Drawing.Point(130, 47);
            this.groupBox53.Controls.Add(this.label91);
            this.groupBox53.Controls.Add(this.CbScheduleHour);
            this.groupBox53.Controls.Add(this.label96);
            this.groupBox53.Controls.Add(this.TbScheduleStartTime);
            this.groupBox53.Controls.Add(this.label97);
            this.groupBox53.Controls.Add(this.TbScheduleActiveTime);
            this.groupBox53.Controls.Add(this.label98);
            this.groupBox53.Controls.Add(this.CbScheduleDelay);
            this.groupBox53.Controls.Add(this.label99);
            this.groupBox53.Controls.Add(this.TbScheduleDelayTime);
            this.groupBox53.Controls.Add(this.label88);
            this.groupBox53.Controls.Add(this.TbUpdateHour);
            this.groupBox53.Controls.Add(this.BtUpdateTime);
            this.groupBox53.Controls.Add(this.label89);
            this.groupBox53.Controls.Add(this.LbTime1);
            this.groupBox53.Location = new System.Drawing.Point(272, 333);
            this.groupBox53.Size = new System.Drawing.Size(260, 264);
            this.groupBox53.Text = "Schedule";
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(8, 23);
            this.label91.Text = "Schedule hour";
            this.CbScheduleHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbScheduleHour.Items.AddRange(new object[] {
            "Hour 1",
            "Hour 2",
            "Hour 3",
            "Hour 4",
            "Hour 5",
            "Hour 6",
            "Hour 7",
            "Hour 8"});
            this.CbScheduleHour.Location = new System.Drawing.Point(130, 20);
            this.CbScheduleHour.SelectedIndexChanged += new System.EventHandler(this.CbScheduleHour_SelectedIndexChanged);
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(8, 50);
            this.label96.Text = "Start time";
            this.TbScheduleStartTime.Location = new System.Drawing.Point(130, 47);
            this.TbScheduleStartTime.Text = "00:00";
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(8, 77);
            this.label97.Text = "Active time";
            this.TbScheduleActiveTime.Location = new System.Drawing.Point(130, 74);
            this.TbScheduleActiveTime.Text = "00:00";
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(8, 104);
            this.label98.Text = "Schedule delay";
            this.CbScheduleDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbScheduleDelay.Items.AddRange(new object[] {
            "Delay 1",
            "Delay 2",
            "Delay 3",
            "Delay 4"});
            this.CbScheduleDelay.Location = new System.Drawing.Point(130, 101);
            this.CbScheduleDelay.SelectedIndexChanged += new System.EventHandler(this.CbScheduleDelay_SelectedIndexChanged);
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(8, 131);
            this.label99.Text = "Delay time";
            this.TbScheduleDelayTime.Location = new System.Drawing.Point(130, 128);
            this.TbScheduleDelayTime.Text = "00:00";
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(8, 158);
            this.label88.Text = "Set clock to";
            this.TbUpdateHour.Location = new System.Drawing.Point(130, 155);
            this.TbUpdateHour.Text = "00:00";
            this.BtUpdateTime.Location = new System.Drawing.Point(130, 182);
            this.BtUpdateTime.Size = new System.Drawing.Size(100, 23);
            this.BtUpdateTime.Text = "Update time";
            this.BtUpdateTime.Click += new System.EventHandler(this.BtUpdateTime_Click);
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(8, 214);
            this.label89.Text = "Controller time";
            this.LbTime1.AutoSize = true;
            this.LbTime1.Location = new System.Drawing.Point(130, 214);
            this.groupBox27.Controls.Add(this.label51);
            this.groupBox27.Controls.Add(this.CbAOSelectPin);
            this.groupBox27.Controls.Add(this.label52);
            this.groupBox27.Controls.Add(this.CbAOOverrideEnable);
            this.groupBox27.Controls.Add(this.label53);
            this.groupBox27.Controls.Add(this.TbAOOverrideValue);
            this.groupBox27.Controls.Add(this.label54);
            this.groupBox27.Controls.Add(this.CbAOConnectChannel);
            this.groupBox27.Controls.Add(this.label64);
            this.groupBox27.Controls.Add(this.TbAOSetpoint);
            this.groupBox27.Controls.Add(this.label55);
            this.groupBox27.Controls.Add(this.TbAOPValue);
            this.groupBox27.Controls.Add(this.label56);
            this.groupBox27.Controls.Add(this.TbAOIValue);
            this.groupBox27.Controls.Add(this.label68);
            this.groupBox27.Controls.Add(this.TbAODValue);
            this.groupBox27.Controls.Add(this.label69);
            this.groupBox27.Controls.Add(this.TbAOTValue);
            this.groupBox27.Controls.Add(this.label57);
            this.groupBox27.Controls.Add(this.TbAOMaxOutput);
            this.groupBox27.Controls.Add(this.label58);
            this.groupBox27.Controls.Add(this.TbAOMinOutput);
            this.groupBox27.Controls.Add(this.label3);
            this.groupBox27.Controls.Add(this.CbAOControlMode);
            this.groupBox27.Controls.Add(this.label7);
            this.groupBox27.Controls.Add(this.TbAODelayON);
            this.groupBox27.Controls.Add(this.label30);
            this.groupBox27.Controls.Add(this.TbAODelayOFF);
            this.groupBox27.Controls.Add(this.label70);
            this.groupBox27.Controls.Add(this.CbAOControlEnable);
            this.groupBox27.Location = new System.Drawing.Point(538, 6);
            this.groupBox27.Size = new System.Drawing.Size(260, 430);
            this.groupBox27.Text = "Analog output";
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(8, 23);
            this.label51.Text = "Output";
            this.CbAOSelectPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAOSelectPin.Items.AddRange(new object[] {
            "AO01",
            "AO02",
            "AO03",
            "AO04"});
            this.CbAOSelectPin.Location = new System.Drawing.Point(130, 20);
            this.CbAOSelectPin.SelectedIndexChanged += new System.EventHandler(this.CbAOSelectPin_SelectedIndexChanged);
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(8, 50);
            this.label52.Text = "Override enable";
            this.CbAOOverrideEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAOOverrideEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.CbAOOverrideEnable.Location = new System.Drawing.Point(130, 47);
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(8, 77);
            this.label53.Text = "Override value";
            this.TbAOOverrideValue.Location = new System.Drawing.Point(130, 74);
            this.TbAOOverrideValue.Text = "0";
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(8, 104);
            this.label54.Text = "Connect channel";
            this.CbAOConnectChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAOConnectChannel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50"});
            this.CbAOConnectChannel.Location = new System.Drawing.Point(130, 101);
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(8, 131);
            this.label64.Text = "Setpoint";
            this.TbAOSetpoint.Location = new System.Drawing.Point(130, 128);
            this.TbAOSetpoint.Text = "0";
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 158);
            this.label55.Text = "P";
            this.TbAOPValue.Location = new System.Drawing.Point(130, 155);
            this.TbAOPValue.Text = "0";
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(8, 185);
            this.label56.Text = "I";
            this.TbAOIValue.Location = new System.Drawing.Point(130, 182);
            this.TbAOIValue.Text = "0";
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 212);
            this.label68.Text = "D";
            this.TbAODValue.Location = new System.Drawing.Point(130, 209);
            this.TbAODValue.Text = "0";
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 239);
            this.label69.Text = "T";
            this.TbAOTValue.Location = new System.Drawing.Point(130, 236);
            this.TbAOTValue.Text = "0";
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(8, 266);
            this.label57.Text = "Max output";
            this.TbAOMaxOutput.Location = new System.Drawing.Point(130, 263);
            this.TbAOMaxOutput.Text = "0";
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(8, 293);
            this.label58.Text = "Min output";
            this.TbAOMinOutput.Location = new System.Drawing.Point(130, 290);
            this.TbAOMinOutput.Text = "0";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 320);
            this.label3.Text = "Control mode";
            this.CbAOControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAOControlMode.Items.AddRange(new object[] {
            "Direct",
            "Reverse"});
            this.CbAOControlMode.Location = new System.Drawing.Point(130, 317);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 347);
            this.label7.Text = "Delay ON";
            this.TbAODelayON.Location = new System.Drawing.Point(130, 344);
            this.TbAODelayON.Text = "0";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 374);
            this.label30.Text = "Delay OFF";
            this.TbAODelayOFF.Location = new System.Drawing.Point(130, 371);
            this.TbAODelayOFF.Text = "0";
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(8, 401);
            this.label70.Text = "Control enable";
            this.CbAOControlEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAOControlEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.CbAOControlEnable.Location = new System.Drawing.Point(130, 398);
            this.groupBox29.Controls.Add(this.label65);
            this.groupBox29.Controls.Add(this.CbRelaySetDOPin);
            this.groupBox29.Controls.Add(this.label61);
            this.groupBox29.Controls.Add(this.CbRelayOverrideEnable);
            this.groupBox29.Controls.Add(this.label62);
            this.groupBox29.Controls.Add(this.CbRelayOverrideValue);
            this.groupBox29.Controls.Add(this.label63);
            this.groupBox29.Controls.Add(this.CbRelayConnectChannel);
            this.groupBox29.Controls.Add(this.label66);
            this.groupBox29.Controls.Add(this.TbRelaySetpoint);
            this.groupBox29.Controls.Add(this.label67);
            this.groupBox29.Controls.Add(this.TbRelayDiffValue);
            this.groupBox29.Controls.Add(this.label2);
            this.groupBox29.Controls.Add(this.CbRelayControlMode);
            this.groupBox29.Controls.Add(this.label6);
            this.groupBox29.Controls.Add(this.TbRelayDelayON);
            this.groupBox29.Controls.Add(this.label32);
            this.groupBox29.Controls.Add(this.TbRelayDelayOFF);
            this.groupBox29.Controls.Add(this.label36);
            this.groupBox29.Controls.Add(this.CbRelayControlEnable);
            this.groupBox29.Controls.Add(this.label71);
            this.groupBox29.Controls.Add(this.TbRelayDelayTurn);
            this.groupBox29.Location = new System.Drawing.Point(804, 6);
            this.groupBox29.Size = new System.Drawing.Size(260, 325);
            this.groupBox29.Text = "Relay output";
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 23);
            this.label65.Text = "Output";
            this.CbRelaySetDOPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRelaySetDOPin.Items.AddRange(new object[] {
            "DO01",
            "DO02",
            "DO03",
            "DO04",
            "DO05",
            "DO06"});
            this.CbRelaySetDOPin.Location = new System.Drawing.Point(130, 20);
            this.CbRelaySetDOPin.SelectedIndexChanged += new System.EventHandler(this.CbRelaySetDOPin_SelectedIndexChanged);
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(8, 50);
            this.label61.Text = "Override enable";
            this.CbRelayOverrideEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRelayOverrideEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.CbRelayOverrideEnable.Location = new System.Drawing.Point(130, 47);
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(8, 77);
            this.label62.Text = "Override value";
            this.CbRelayOverrideValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRelayOverrideValue.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.CbRelayOverrideValue.Location = new System.Drawing.Point(130, 74);
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 104);
            this.label63.Text = "Connect channel";
            this.CbRelayConnectChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRelayConnectChannel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50"});
            this.CbRelayConnectChannel.Location = new System.Drawing.Point(130, 101);
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 131);
            this.label66.Text = "Setpoint";
            this.TbRelaySetpoint.Location = new System.Drawing.Point(130, 128);
            this.TbRelaySetpoint.Text = "0";
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 158);
            this.label67.Text = "Differential";
            this.TbRelayDiffValue.Location = new System.Drawing.Point(130, 155);
            this.TbRelayDiffValue.Text = "0";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 185);
            this.label2.Text = "Control mode";
            this.CbRelayControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRelayControlMode.Items.AddRange(new object[] {
            "Direct",
            "Reverse"});
            this.CbRelayControlMode.Location = new System.Drawing.Point(130, 182);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 212);
            this.label6.Text = "Delay ON";
            this.TbRelayDelayON.Location = new System.Drawing.Point(130, 209);
            this.TbRelayDelayON.Text = "0";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 239);
            this.label32.Text = "Delay OFF";
            this.TbRelayDelayOFF.Location = new System.Drawing.Point(130, 236);
            this.TbRelayDelayOFF.Text = "0";
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 266);
            this.label36.Text = "Control enable";
            this.CbRelayControlEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRelayControlEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.CbRelayControlEnable.Location = new System.Drawing.Point(130, 263);
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(8, 293);
            this.label71.Text = "Delay turn";
            this.TbRelayDelayTurn.Location = new System.Drawing.Point(130, 290);
            this.TbRelayDelayTurn.Text = "0";
            this.groupBox30.Controls.Add(this.label33);
            this.groupBox30.Controls.Add(this.CbPowerON);
            this.groupBox30.Controls.Add(this.label34);
            this.groupBox30.Controls.Add(this.CbControlFrom);
            this.groupBox30.Controls.Add(this.label35);
            this.groupBox30.Controls.Add(this.CbRemoteCommand);
            this.groupBox30.Location = new System.Drawing.Point(804, 337);
            this.groupBox30.Size = new System.Drawing.Size(260, 100);
            this.groupBox30.Text = "System";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 23);
            this.label33.Text = "Power ON";
            this.CbPowerON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbPowerON.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.CbPowerON.Location = new System.Drawing.Point(130, 20);
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 50);
            this.label34.Text = "Control from";
            this.CbControlFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbControlFrom.Items.AddRange(new object[] {
            "Local",
            "Remote",
            "Schedule"});
            this.CbControlFrom.Location = new System.Drawing.Point(130, 47);
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 77);
            this.label35.Text = "Remote command";
            this.CbRemoteCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRemoteCommand.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.CbRemoteCommand.Location = new System.Drawing.Point(130, 74);
            this.groupBox47.Controls.Add(this.label72);
            this.groupBox47.Controls.Add(this.CbRemoteBaud);
            this.groupBox47.Controls.Add(this.label73);
            this.groupBox47.Controls.Add(this.TbNumberOfPoint);
            this.groupBox47.Controls.Add(this.BtLoadPoint);
            this.groupBox47.Controls.Add(this.BtUpdatePoint);
            this.groupBox47.Controls.Add(this.BtSaveFile);
            this.groupBox47.Controls.Add(this.BtLoadFile);
            this.groupBox47.Controls.Add(this.progressBar2);
            this.groupBox47.Controls.Add(this.LbPointStatus);
            this.groupBox47.Location = new System.Drawing.Point(6, 6);
            this.groupBox47.Size = new System.Drawing.Size(1058, 80);
            this.groupBox47.Text = "Point list";
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(8, 23);
            this.label72.Text = "Master baud";
            this.CbRemoteBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRemoteBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "128000"});
            this.CbRemoteBaud.Location = new System.Drawing.Point(110, 20);
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(8, 50);
            this.label73.Text = "Number of points";
            this.TbNumberOfPoint.Location = new System.Drawing.Point(110, 47);
            this.TbNumberOfPoint.Text = "0";
            this.TbNumberOfPoint.TextChanged += new System.EventHandler(this.TbNumberOfPoint_TextChanged);
            this.BtLoadPoint.Location = new System.Drawing.Point(260, 20);
            this.BtLoadPoint.Size = new System.Drawing.Size(100, 23);
            this.BtLoadPoint.Text = "Load point";
            this.BtLoadPoint.Click += new System.EventHandler(this.BtLoadPoint_Click);
            this.BtUpdatePoint.Location = new System.Drawing.Point(366, 20);
            this.BtUpdatePoint.Size = new System.Drawing.Size(100, 23);
            this.BtUpdatePoint.Text = "Update point";
            this.BtUpdatePoint.Click += new System.EventHandler(this.BtUpdatePoint_Click);
            this.BtSaveFile.Location = new System.Drawing.Point(260, 47);
            this.BtSaveFile.Size = new System.Drawing.Size(100, 23);
            this.BtSaveFile.Text = "Save file";
            this.BtSaveFile.Click += new System.EventHandler(this.BtSaveFile_Click);
            this.BtLoadFile.Location = new System.Drawing.Point(366, 47);
            this.BtLoadFile.Size = new System.Drawing.Size(100, 23);
            this.BtLoadFile.Text = "Load file";
            this.BtLoadFile.Click += new System.EventHandler(this.BtLoadFile_Click);
            this.progressBar2.Location = new System.Drawing.Point(480, 20);
            this.progressBar2.Size = new System.Drawing.Size(300, 23);
            this.LbPointStatus.AutoSize = true;
            this.LbPointStatus.Location = new System.Drawing.Point(480, 52);
            this.TablePointList.AllowUserToAddRows = false;
            this.TablePointList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TablePointList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClNo,
            this.ClModbusAddress,
            this.ClModbusType,
            this.ClModbusID,
            this.ClDataType,
            this.ClInternalID,
            this.ClReadOrWrite,
            this.ClScale,
            this.ClValue,
            this.ClStatus});
            this.TablePointList.Location = new System.Drawing.Point(6, 92);
            this.TablePointList.Size = new System.Drawing.Size(1058, 500);
            this.ClNo.HeaderText = "No";
            this.ClModbusAddress.HeaderText = "Modbus address";
            this.ClModbusType.HeaderText = "Register type";
            this.ClModbusID.HeaderText = "Register ID";
            this.ClDataType.HeaderText = "Data type";
            this.ClInternalID.HeaderText = "Internal ID";
            this.ClReadOrWrite.HeaderText = "Read/Write";
            this.ClScale.HeaderText = "Scale";
            this.ClValue.HeaderText = "Value";
            this.ClStatus.HeaderText = "Status";
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.TbLogUI01);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.TbLogUI02);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.TbLogUI03);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.TbLogUI04);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.TbLogUI05);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.TbLogUI06);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.TbLogUI07);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.TbLogUI08);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.TbLogUI09);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.TbLogUI10);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.TbLogUI11);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.TbLogUI12);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.TbLogAO01);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.TbLogAO02);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.TbLogAO03);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.TbLogAO04);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.TbLogDO01);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.TbLogDO02);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.TbLogDO03);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.TbLogDO04);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.TbLogDO05);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.TbLogDO06);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Size = new System.Drawing.Size(540, 358);
            this.groupBox4.Text = "Column titles";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 23);
            this.label8.Text = "UI01";
            this.TbLogUI01.Location = new System.Drawing.Point(58, 20);
            this.TbLogUI01.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI01.Text = "UI01";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 50);
            this.label9.Text = "UI02";
            this.TbLogUI02.Location = new System.Drawing.Point(58, 47);
            this.TbLogUI02.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI02.Text = "UI02";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 77);
            this.label10.Text = "UI03";
            this.TbLogUI03.Location = new System.Drawing.Point(58, 74);
            this.TbLogUI03.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI03.Text = "UI03";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 104);
            this.label11.Text = "UI04";
            this.TbLogUI04.Location = new System.Drawing.Point(58, 101);
            this.TbLogUI04.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI04.Text = "UI04";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 131);
            this.label12.Text = "UI05";
            this.TbLogUI05.Location = new System.Drawing.Point(58, 128);
            this.TbLogUI05.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI05.Text = "UI05";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 158);
            this.label13.Text = "UI06";
            this.TbLogUI06.Location = new System.Drawing.Point(58, 155);
            this.TbLogUI06.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI06.Text = "UI06";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 185);
            this.label14.Text = "UI07";
            this.TbLogUI07.Location = new System.Drawing.Point(58, 182);
            this.TbLogUI07.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI07.Text = "UI07";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 212);
            this.label15.Text = "UI08";
            this.TbLogUI08.Location = new System.Drawing.Point(58, 209);
            this.TbLogUI08.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI08.Text = "UI08";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 239);
            this.label16.Text = "UI09";
            this.TbLogUI09.Location = new System.Drawing.Point(58, 236);
            this.TbLogUI09.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI09.Text = "UI09";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 266);
            this.label17.Text = "UI10";
            this.TbLogUI10.Location = new System.Drawing.Point(58, 263);
            this.TbLogUI10.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI10.Text = "UI10";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 293);
            this.label18.Text = "UI11";
            this.TbLogUI11.Location = new System.Drawing.Point(58, 290);
            this.TbLogUI11.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI11.Text = "UI11";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 320);
            this.label19.Text = "UI12";
            this.TbLogUI12.Location = new System.Drawing.Point(58, 317);
            this.TbLogUI12.Size = new System.Drawing.Size(180, 20);
            this.TbLogUI12.Text = "UI12";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(273, 23);
            this.label20.Text = "AO01";
            this.TbLogAO01.Location = new System.Drawing.Point(323, 20);
            this.TbLogAO01.Size = new System.Drawing.Size(180, 20);
            this.TbLogAO01.Text = "AO01";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(273, 50);
            this.label21.Text = "AO02";
            this.TbLogAO02.Location = new System.Drawing.Point(323, 47);
            this.TbLogAO02.Size = new System.Drawing.Size(180, 20);
            this.TbLogAO02.Text = "AO02";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(273, 77);
            this.label22.Text = "AO03";
            this.TbLogAO03.Location = new System.Drawing.Point(323, 74);
            this.TbLogAO03.Size = new System.Drawing.Size(180, 20);
            this.TbLogAO03.Text = "AO03";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(273, 104);
            this.label23.Text = "AO04";
            this.TbLogAO04.Location = new System.Drawing.Point(323, 101);
            this.TbLogAO04.Size = new System.Drawing.Size(180, 20);
            this.TbLogAO04.Text = "AO04";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(273, 131);
            this.label24.Text = "DO01";
            this.TbLogDO01.Location = new System.Drawing.Point(323, 128);
            this.TbLogDO01.Size = new System.Drawing.Size(180, 20);
            this.TbLogDO01.Text = "DO01";
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(273, 158);
            this.label25.Text = "DO02";
            this.TbLogDO02.Location = new System.Drawing.Point(323, 155);
            this.TbLogDO02.Size = new System.Drawing.Size(180, 20);
            this.TbLogDO02.Text = "DO02";
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(273, 185);
            this.label26.Text = "DO03";
            this.TbLogDO03.Location = new System.Drawing.Point(323, 182);
            this.TbLogDO03.Size = new System.Drawing.Size(180, 20);
            this.TbLogDO03.Text = "DO03";
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(273, 212);
            this.label27.Text = "DO04";
            this.TbLogDO04.Location = new System.Drawing.Point(323, 209);
            this.TbLogDO04.Size = new System.Drawing.Size(180, 20);
            this.TbLogDO04.Text = "DO04";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(273, 239);
            this.label28.Text = "DO05";
            this.TbLogDO05.Location = new System.Drawing.Point(323, 236);
            this.TbLogDO05.Size = new System.Drawing.Size(180, 20);
            this.TbLogDO05.Text = "DO05";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(273, 266);
            this.label29.Text = "DO06";
            this.TbLogDO06.Location = new System.Drawing.Point(323, 263);
            this.TbLogDO06.Size = new System.Drawing.Size(180, 20);
            this.TbLogDO06.Text = "DO06";
            this.groupBox46.Controls.Add(this.label31);
            this.groupBox46.Controls.Add(this.TbLogTimeCycle);
            this.groupBox46.Controls.Add(this.BtLogStart);
            this.groupBox46.Controls.Add(this.BtLogPause);
            this.groupBox46.Controls.Add(this.BtLogFolder);
            this.groupBox46.Location = new System.Drawing.Point(552, 6);
            this.groupBox46.Size = new System.Drawing.Size(260, 85);
            this.groupBox46.Text = "Logging";
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 23);
            this.label31.Text = "Cycle (s)";
            this.TbLogTimeCycle.Location = new System.Drawing.Point(80, 20);
            this.TbLogTimeCycle.Text = "1";
            this.BtLogStart.Location = new System.Drawing.Point(8, 50);
            this.BtLogStart.Text = "Start";
            this.BtLogStart.Click += new System.EventHandler(this.BtLogStart_Click);
            this.BtLogPause.Location = new System.Drawing.Point(89, 50);
            this.BtLogPause.Text = "Pause";
            this.BtLogPause.Click += new System.EventHandler(this.BtLogPause_Click);
            this.BtLogFolder.Location = new System.Drawing.Point(170, 50);
            this.BtLogFolder.Text = "Folder";
            this.BtLogFolder.Click += new System.EventHandler(this.BtLogFolder_Click);
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.TimerUpdateScreen.Enabled = true;
            this.TimerUpdateScreen.Interval = 500;
            this.TimerUpdateScreen.Tick += new System.EventHandler(this.TimerUpdateScreen_Tick);
            this.LogTimer.Tick += new System.EventHandler(this.LogTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 628);
            this.Controls.Add(this.tabControl1);
            this.Text = "DDC Configurator";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TablePointList)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
