/*
 * Holds the controls for the monitoring, configurator, datalogger, remote-config and BMS tabs,
 * plus helpers that move numbers between the form and the shared Globals buffers. A float is split
 * into two 16-bit words for Globals.PointDataRead or PointDataWrite, and two words are joined back
 * into a float and formatted as text. Other helpers turn "hh:mm" text into minutes and back, and
 * move text queued in Globals.GlobalStatus into a status box that keeps its line count near 100.
 * On load the form picks each combo box's default entry, lists the system's COM ports, limits the
 * file dialogs to XML, and sizes the point table from a count stored in Globals.PointListConfig.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
namespace DDC_cofigurator_control_software
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Snapshot of the serial port names taken once in Form1_Load; nothing shown here refreshes
        /// it if ports appear or disappear later.
        /// </summary>
        string[] ports;
        int SendtoBMSIndex = 0;

        private IContainer components;
        private TabControl tabControl1;
        private TabPage TabMonitoring;
        private GroupBox groupBox24;
        private PictureBox PbRelay6;
        private PictureBox PbRelay5;
        private PictureBox PbRelay4;
        private PictureBox PbRelay3;
        private PictureBox PbRelay2;
        private PictureBox PbRelay1;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private GroupBox groupBox18;
        private Label LbCalculateInput6;
        private GroupBox groupBox17;
        private Label LbCalculateInput5;
        private GroupBox groupBox16;
        private Label LbCalculateInput4;
        private GroupBox groupBox15;
        private Label LbCalculateInput3;
        private GroupBox groupBox14;
        private Label LbCalculateInput2;
        private GroupBox groupBox23;
        private Label LbAO04;
        private Label LbAO03;
        private Label LbAO02;
        private Label LbAO01;
        private GroupBox groupBox22;
        private Label LbCalculateInput10;
        private GroupBox groupBox21;
        private Label LbCalculateInput9;
        private GroupBox groupBox20;
        private Label LbCalculateInput8;
        private GroupBox groupBox19;
        private Label LbCalculateInput7;
        private GroupBox groupBox13;
        private Label LbCalculateInput1;
        private GroupBox GbInput12Status;
        private Label LbActualUI12;
        private Label LbRawUI12;
        private GroupBox GbInput11Status;
        private Label LbActualUI11;
        private Label LbRawUI11;
        private GroupBox GbInput10Status;
        private Label LbActualUI10;
        private Label LbRawUI10;
        private GroupBox GbInput9Status;
        private Label LbActualUI9;
        private Label LbRawUI9;
        private GroupBox GbInput8Status;
        private Label LbActualUI8;
        private Label LbRawUI8;
        private GroupBox GbInput7Status;
        private Label LbActualUI7;
        private Label LbRawUI7;
        private GroupBox GbInput6Status;
        private Label LbActualUI6;
        private Label LbRawUI6;
        private GroupBox GbInput5Status;
        private Label LbActualUI5;
        private Label LbRawUI5;
        private GroupBox GbInput4Status;
        private Label LbActualUI4;
        private Label LbRawUI4;
        private GroupBox GbInput3Status;
        private Label LbActualUI3;
        private Label LbRawUI3;
        private GroupBox GbInput2Status;
        private Label LbActualUI2;
        private Label LbRawUI2;
        private GroupBox GbInput1Status;
        private Label LbActualUI1;
        private Label LbRawUI1;
        private TabPage TabConfigurator;
        private TabPage TabAbout;
        private GroupBox groupBox26;
        private ComboBox CbUISelectPin;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label label43;
        private GroupBox groupBox25;
        private Button BtWriteDDC;
        private Button BtReadDDC;
        private Button BtConnect;
        private ComboBox CbUIConnectChannel;
        private GroupBox groupBox28;
        private Label label60;
        private Label label59;
        private ComboBox CbCalculateFunction;
        private ComboBox CbCalculateChannel;
        private GroupBox groupBox27;
        private TextBox TbAOOverrideValue;
        private TextBox TbAOPValue;
        private TextBox TbAOIValue;
        private TextBox TbAOMinOutput;
        private TextBox TbAOMaxOutput;
        private ComboBox CbAOOverrideEnable;
        private ComboBox CbAOConnectChannel;
        private ComboBox CbAOSelectPin;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private TextBox TbUICalib;
        private TextBox TbUIMinInput;
        private TextBox TbUIMaxInput;
        private TextBox TbUIMinReal;
        private TextBox TbUIMaxReal;
        private ComboBox CbUIType;
        private GroupBox groupBox29;
        private ComboBox CbRelayOverrideValue;
        private Label label62;
        private ComboBox CbRelayOverrideEnable;
        private Label label61;
        private ComboBox CbRelayConnectChannel;
        private Label label63;
        private TextBox TbAOSetpoint;
        private Label label64;
        private TextBox TbRelayDiffValue;
        private TextBox TbRelaySetpoint;
        private Label label66;
        private ComboBox CbRelaySetDOPin;
        private Label label65;
        private Label label67;
        private TextBox TbAOTValue;
        private TextBox TbAODValue;
        private Label label69;
        private Label label68;
        private TextBox TbConnectAddress;
        private Label label76;
        private Button BtSavePC;
        private Button BtLoadPC;
        private Label label75;
        private Label label74;
        private ComboBox CbConnectBaud;
        private ComboBox CbConnectProtocol;
        /// <summary>
        /// The field is named the same as its type, so the SerialPort.GetPortNames() call in
        /// Form1_Load resolves to the static method of System.IO.Ports.SerialPort rather than to
        /// this instance.
        /// </summary>
        private SerialPort SerialPort;
        private BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timer1;
        private Label label77;
        private ComboBox CbConnectComport;
        private Label label1;
        private System.Windows.Forms.Timer TimerUpdateScreen;
        private Label LbStatusOverview;
        private ComboBox CbRelayControlMode;
        private Label label2;
        private ComboBox CbAOControlMode;
        private Label label3;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private PictureBox pictureBox2;
        private Label label5;
        private Label label4;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private TextBox TbRelayDelayON;
        private Label label6;
        private TextBox TbAODelayON;
        private Label label7;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TabPage TpDatalogger;
        private GroupBox groupBox4;
        private GroupBox groupBox46;
        private Label label31;
        private TextBox TbLogTimeCycle;
        private Button BtLogPause;
        private Button BtLogStart;
        private GroupBox groupBox44;
        private TextBox TbLogDO06;
        private Label label29;
        private GroupBox groupBox43;
        private TextBox TbLogDO05;
        private Label label28;
        private GroupBox groupBox42;
        private TextBox TbLogDO04;
        private Label label27;
        private GroupBox groupBox41;
        private TextBox TbLogDO03;
        private Label label26;
        private GroupBox groupBox40;
        private TextBox TbLogDO02;
        private Label label25;
        private GroupBox groupBox39;
        private TextBox TbLogDO01;
        private Label label24;
        private GroupBox groupBox38;
        private TextBox TbLogAO04;
        private Label label23;
        private GroupBox groupBox37;
        private TextBox TbLogAO03;
        private Label label22;
        private GroupBox groupBox36;
        private TextBox TbLogAO02;
        private Label label21;
        private GroupBox groupBox35;
        private TextBox TbLogAO01;
        private Label label20;
        private GroupBox groupBox34;
        private TextBox TbLogUI12;
        private Label label19;
        private GroupBox groupBox33;
        private TextBox TbLogUI11;
        private Label label18;
        private GroupBox groupBox32;
        private TextBox TbLogUI10;
        private Label label17;
        private GroupBox groupBox31;
        private TextBox TbLogUI09;
        private Label label16;
        private GroupBox groupBox12;
        private TextBox TbLogUI08;
        private Label label15;
        private GroupBox groupBox11;
        private TextBox TbLogUI07;
        private Label label14;
        private GroupBox groupBox10;
        private TextBox TbLogUI06;
        private Label label13;
        private GroupBox groupBox9;
        private TextBox TbLogUI05;
        private Label label12;
        private GroupBox groupBox8;
        private TextBox TbLogUI04;
        private Label label11;
        private GroupBox groupBox7;
        private TextBox TbLogUI03;
        private Label label10;
        private GroupBox groupBox6;
        private TextBox TbLogUI02;
        private Label label9;
        private GroupBox groupBox5;
        private TextBox TbLogUI01;
        private Label label8;
        private System.Windows.Forms.Timer LogTimer;
        private GroupBox groupBox45;
        private Button BtLogFolder;
        private Button BtCopyRO;
        private Button BtCopyChannel;
        private Button BtCopyAO;
        private Button BtCopyUI;
        private TextBox TbAODelayOFF;
        private Label label30;
        private TextBox TbRelayDelayOFF;
        private Label label32;
        private GroupBox groupBox30;
        private ComboBox CbControlFrom;
        private Label label33;
        private ComboBox CbPowerON;
        private ComboBox CbRemoteCommand;
        private Label label35;
        private Label label34;
        private ComboBox CbRelayControlEnable;
        private Label label36;
        private ComboBox CbAOControlEnable;
        private Label label70;
        private TextBox TbRelayDelayTurn;
        private Label label71;
        private ProgressBar progressBar1;
        private TabPage TabRemoteConfig;
        private GroupBox groupBox49;
        private GroupBox groupBox48;
        private GroupBox groupBox47;
        private Label label73;
        private Label label72;
        private ComboBox CbRemoteBaud;
        /// <summary>
        /// Each row AddPointListRows creates fills ten cells in column order, so this grid needs at
        /// least the ten columns ClNo through ClStatus declared below.
        /// </summary>
        private DataGridView TablePointList;
        private Button BtLoadPoint;
        private Button BtUpdatePoint;
        private Button BtSaveFile;
        private Button BtLoadFile;
        private GroupBox groupBox50;
        private Label label78;
        private TextBox TbNumberOfPoint;
        private Label label79;
        private ProgressBar progressBar2;
        private Label LbPointStatus;
        /// <summary>
        /// The ten columns ClNo to ClStatus take, in order, the ten values AddPointListRows writes
        /// into a new row: the row number, then the defaults 1, 4, 1, 3, 255, 0, 1, 0, 0.
        /// </summary>
        private DataGridViewTextBoxColumn ClNo;
        private DataGridViewTextBoxColumn ClModbusAddress;
        private DataGridViewTextBoxColumn ClModbusType;
        private DataGridViewTextBoxColumn ClModbusID;
        private DataGridViewTextBoxColumn ClDataType;
        private DataGridViewTextBoxColumn ClInternalID;
        private DataGridViewTextBoxColumn ClReadOrWrite;
        private DataGridViewTextBoxColumn ClScale;
        private DataGridViewTextBoxColumn ClValue;
        private DataGridViewTextBoxColumn ClStatus;
        private TabPage TabControlBMS;
        private DataGridView DataViewBMS;
        private System.Windows.Forms.Timer TimerUpdateBMS;
        private Button BtManUpdate;
        private CheckBox CbAutoUpdateBMS;
        private BackgroundWorker BackGroundUpdateBMS;
        private Label LbStatusBMS;
        private BackgroundWorker BackGroundModusUpdateBMS;
        private GroupBox groupBox52;
        private PictureBox PbSchedule12;
        private PictureBox PbSchedule11;
        private PictureBox PbSchedule10;
        private Label label92;
        private Label label93;
        private Label label94;
        private PictureBox PbSchedule9;
        private Label label95;
        private GroupBox groupBox51;
        private PictureBox PbSchedule8;
        private PictureBox PbSchedule7;
        private PictureBox PbSchedule6;
        private PictureBox PbSchedule5;
        private PictureBox PbSchedule4;
        private PictureBox PbSchedule3;
        private Label label87;
        private Label label86;
        private Label label85;
        private PictureBox PbSchedule2;
        private Label label84;
        private Label label83;
        private Label label82;
        private Label label81;
        private PictureBox PbSchedule1;
        private Label label80;
        private GroupBox groupBox53;
        private GroupBox groupBox55;
        private Label LbTime;
        private GroupBox groupBox54;
        private ComboBox CbScheduleDelay;
        private Label label99;
        private Label label98;
        private TextBox TbScheduleDelayTime;
        private GroupBox groupBox56;
        private Button BtUpdateTime;
        private Label label88;
        private TextBox TbUpdateHour;
        private ComboBox CbScheduleHour;
        private Label label91;
        private Label label97;
        private Label label96;
        private TextBox TbScheduleActiveTime;
        private TextBox TbScheduleStartTime;
        private Label LbTime1;
        private GroupBox groupBox58;
        private GroupBox groupBox57;
        private TextBox TbGlobalStatus;
        private GroupBox groupBox61;
        private Button button2;
        private Button button1;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label90;
        private Label label89;
        private GroupBox groupBox60;
        private GroupBox groupBox59;
        private LinkLabel linkLabel1;
        private GroupBox groupBox64;
        private GroupBox groupBox63;
        private GroupBox groupBox62;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn ClServerConfig;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;

        /// <summary>
        /// Takes the four bytes of the float in machine byte order (little-endian on usual Windows
        /// hardware) and returns the 16-bit word at byte offset Position*2. For example 1.0f is
        /// 0x3F800000, bytes 00 00 80 3F, so Position 0 gives 0 and Position 1 gives 0x3F80 =
        /// 16256. Only Position 0 and 1 fit in the four bytes; a larger value makes BitConverter
        /// throw.
        /// </summary>
        short GetInt16FromFloat(float AfloatNumber, int Position)
        {
            return BitConverter.ToInt16(BitConverter.GetBytes(AfloatNumber), Position * 2);
        }

        /// <summary>
        /// Inverse of GetInt16FromFloat: the bytes of Number1 become the first half and those of
        /// Number2 the second half. So passing GetInt16FromFloat(f, 0) and GetInt16FromFloat(f, 1)
        /// gives back f exactly, and (0, 16256) gives 1.0f.
        /// </summary>
        float GetFloatFromInt16(short Number1, short Number2)
        {
            byte[] array1 = BitConverter.GetBytes(Number1);
            byte[] array2 = BitConverter.GetBytes(Number2);
            byte[] array = { array1[0], array1[1], array2[0], array2[1] };
            return BitConverter.ToSingle(array, 0);
        }

        /// <summary>
        /// Stores the text as a float across two consecutive words, the first half at position and
        /// the second at position + 1, so position must leave room for one more word in the chosen
        /// array. ReadOrWrite 0 selects Globals.PointDataRead and any other value selects
        /// Globals.PointDataWrite.
        /// </summary>
        void UpdateData2Buffer(string data, int position, int ReadOrWrite)
        {
            // float.Parse follows the current culture's decimal separator and throws on text that
            // is not a number, before either buffer is touched.
            float temp_float = float.Parse(data);
            if (ReadOrWrite == 0)
            {
                Globals.PointDataRead[position] = GetInt16FromFloat(temp_float, 0);
                Globals.PointDataRead[position + 1] = GetInt16FromFloat(temp_float, 1);
            }
            else
            {
                Globals.PointDataWrite[position] = GetInt16FromFloat(temp_float, 0);
                Globals.PointDataWrite[position + 1] = GetInt16FromFloat(temp_float, 1);
            }
        }

        string GetFloatValue(int position, Int16[] buffer)
        {
            // Reads the same two-word layout UpdateData2Buffer writes: the first half at position,
            // the second at position + 1.
            float temp_float = GetFloatFromInt16(buffer[position], buffer[position + 1]);
            // Either remainder is positive only when the value has a fractional part. For 2.5 the
            // first test gives 2500 % 1000 = 500. For -2.5 the first gives -500, but the second
            // gives 2500 % 1000 = 500, so negative numbers are caught too. For 3.0 both give 0 and
            // the text is "3". A value such as 2.0004 passes the test (0.4 > 0) yet prints as
            // "2.00".
            if ((temp_float * 1000) % 1000 > 0 || (-temp_float * 1000) % 1000 > 0)
            {
                return temp_float.ToString("0.00");
            }
            return temp_float.ToString("0");
        }

        // Get time value from xx:xx to value in minutes.
        Int16 GetTimeValue(string inputtext)
        {
            // Stays 0 when the parse below throws, so bad text and midnight both come back as 0.
            Int16 temp = 0;
            try
            {
                // Expects two hour digits at index 0-1 and two minute digits at index 3-4; the
                // character at index 2 is not checked. For example "07:30" gives 7*60 + 30 = 450.
                // Text shorter than five characters, null or non-digits throws and is swallowed by
                // the empty catch. Minutes are not limited, so "01:75" gives 135. The largest
                // two-digit input, 99*60 + 99 = 6039, still fits in Int16.
                temp = (Int16)((Convert.ToInt32(inputtext.Substring(0,2))*60)+Convert.ToInt32(inputtext.Substring(3,2)));
                
            }
            catch
            {
            }
            return temp;
        }

        // Get time text from value in minutes to text
        string GetTextValue(Int16 value)
        {
            // Builds "hh:mm" digit by digit as the inverse of GetTimeValue. For 450: thousand =
            // 450/600 = 0, hundred = 7 % 10 = 7, ten = 30/10 = 3, unit = 0, giving "07:30".
            Int32 thousand, hundred, ten, unit;

            // The tens of hours are minutes / 600. From 6000 minutes (100 h) this becomes two
            // digits, so 6000 gives "100:00" and only 0 to 5999 keep the two-digit hour form.
            thousand = value / (60 * 10);
            hundred = (value / 60) % 10;
            ten = (value % 60) / 10;
            unit = ((value % 60) % 10);

            return thousand.ToString() + hundred.ToString()+":"+ten.ToString()+unit.ToString();
        }
        /// <summary>
        /// Globals.GlobalStatus works as a pending-text slot: an empty string means nothing new.
        /// Otherwise its text is appended to TbGlobalStatus and the slot is cleared, so the same
        /// text is not appended again on the next call.
        /// </summary>
        void update_globalstatus()
        {
            if (Globals.GlobalStatus == "")
                return;
            // Lines returns a fresh array on each access, and assigning Lines rebuilds the whole
            // text. Only one oldest line is dropped per call, so a multi-line burst can leave more
            // than 100 lines until later calls trim them.
            if (TbGlobalStatus.Lines.Count() > 100)
            {
                TbGlobalStatus.Lines = TbGlobalStatus.Lines.Skip(1).ToArray();
            }
            TbGlobalStatus.AppendText(Globals.GlobalStatus);
            // Puts the caret after the last character with nothing selected, so the newest status
            // text is where the caret sits.
            TbGlobalStatus.SelectionStart = TbGlobalStatus.Text.Length;
            TbGlobalStatus.SelectionLength = 0;
            Globals.GlobalStatus = "";
        }
        public Form1()

        {
            // Creates every control field listed above; Form1_Load and the helpers use them, so
            // nothing may touch them before this call.
            InitializeComponent();
            
        }

        /// <summary>
        /// Choosing index 0 picks each combo box's first entry and throws
        /// ArgumentOutOfRangeException if that box has no items. Any SelectedIndexChanged handlers
        /// wired to these boxes run during load.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            CbUISelectPin.SelectedIndex = 0;
            CbUIConnectChannel.SelectedIndex = 0;
            CbAOOverrideEnable.SelectedIndex = 0;
            CbAOSelectPin.SelectedIndex = 0;
            CbAOConnectChannel.SelectedIndex = 0;
            CbRelayConnectChannel.SelectedIndex = 0;
            CbRelayOverrideEnable.SelectedIndex = 0;
            CbRelayOverrideValue.SelectedIndex = 0;
            CbRelaySetDOPin.SelectedIndex = 0;
            CbUIConnectChannel.SelectedIndex = 0;
            CbUISelectPin.SelectedIndex = 0;
            CbUIType.SelectedIndex = 0;
            CbCalculateChannel.SelectedIndex = 0;
            CbCalculateFunction.SelectedIndex = 0;
            CbConnectProtocol.SelectedIndex = 0;
            CbAOControlMode.SelectedIndex = 0;
            CbRelayControlMode.SelectedIndex = 0;
            CbPowerON.SelectedIndex = 0;
            CbControlFrom.SelectedIndex = 0;
            CbRemoteCommand.SelectedIndex = 0;
            CbRelayControlEnable.SelectedIndex = 0;
            CbAOControlEnable.SelectedIndex = 0;
            CbScheduleHour.SelectedIndex = 0;
            CbScheduleDelay.SelectedIndex = 0;




            // get all ports from system
            ports = SerialPort.GetPortNames();
            // Ports are added in the order GetPortNames returns them, which is not guaranteed to
            // be sorted.
            foreach (string port in ports)
            {
                CbConnectComport.Items.Add(port);
            }
            // Selecting only when at least one port exists keeps the load from throwing on a
            // machine without serial ports; the box is then left with no selection.
            if (CbConnectComport.Items.Count > 0)
            {
                CbConnectComport.SelectedIndex = 0;
            }
            // Index 2 picks the third entry of the baud list, as it does for CbRemoteBaud below;
            // the list must have at least three items.
            CbConnectBaud.SelectedIndex = 2;

            // Both dialogs show only *.xml files and suggest Config.xml, so saving and loading
            // default to the same file name.
            openFileDialog1.Filter = "Config files|*.xml";
            saveFileDialog1.Filter = "Config files|*.xml";
            openFileDialog1.FileName = "Config.xml";
            saveFileDialog1.FileName = "Config.xml";
            
            CbRemoteBaud.SelectedIndex = 2;
            // The row count comes from the Globals.PointListConfig entry at index
            // Globals.Write_POINT_Count. The table is sized once the form has loaded.
            AddPointListRows(Globals.PointListConfig[Globals.Write_POINT_Count]);
        }

        /// <summary>
        /// Works by index. With 3 existing rows and a count of 5, rows 0 to 2 are renumbered "1" to
        /// "3" and two new default rows numbered "4" and "5" are added. With 7 rows and a count of
        /// 5, rows 0 to 4 are renumbered and rows 5 and 6 stay in the table with their old numbers,
        /// since nothing here removes rows.
        /// </summary>
        private void AddPointListRows(int count)
        {
            int k;
            // Brings the point table up to count rows. Rows that already exist keep
            // their cells and only get renumbered from 1. A count of zero or less leaves the table
            // as it is.
            for (k = 0; k < count; k++)
            {
                // A row is appended only when no row exists yet at index k. Because rows are added
                // in order, each Add makes RowCount equal k + 1, so the next index is handled the
                // same way.
                if (TablePointList.RowCount < count && TablePointList.RowCount <= k)
                {
                    // Rows.Add fills cells in column order, so these ten strings must line up with
                    // the grid's columns ClNo through ClStatus.
                    String[] data1 = new String[10] { (k + 1).ToString(), "1", "4", "1", "3", "255", "0", "1", "0", "0" };
                    TablePointList.Rows.Add(data1);

                }
                else
                    TablePointList.Rows[k].Cells[0].Value = (k + 1).ToString();

            }
        }
    }
}
