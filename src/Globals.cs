/*
 * A static class that holds the state shared across the program. Constants give word offsets into
 * three Int16 buffers: PointDataWrite and PointDataRead of 5000 words each, and PointListConfig of
 * 2600. Request flags are set by the form handlers, and the fields that follow hold connection
 * defaults and logger state. Offsets for the first input, relay and analog output are given
 * directly, and each block's size is held in a Write_Config_No constant. Every point in the point
 * list uses 7 words from word 2 of PointListConfig, plus 3 words from word 1000 of PointDataWrite.
 */
using System;
using System.IO.Ports;
namespace DDC_cofigurator_control_software
{
    public static class Globals
    {
        /// <summary>
        /// The fields from 0 to 11, with the two-word ones at 1, 3, 5, 7 and 9, span exactly 12
        /// words, the value of Write_Config_No_UI.
        /// </summary>
        public const int Write_Universal_Type_UI1_REG = 0;
        public const int Write_Calibration_UI1_REG = 1;
        public const int Write_Config_MinInput1 = 3;
        public const int Write_Config_MaxInput1 = 5;
        public const int Write_Config_MinValue1 = 7;
        public const int Write_Config_MaxValue1 = 9;
        public const int Write_Config_OutputTo1 = 11;
        public const int Write_Config_No_UI = 12;
        public const int Write_Calculate_Mode_Input1 = 336;
        /// <summary>
        /// The fields from 346 to 357 span 12 words, the value of Write_Config_No_DO.
        /// </summary>
        public const int Write_Overide_Enable_DO1_REG = 346;
        public const int Write_Overide_Value_DO1_REG = 347;
        public const int Write_Relay_Calculate_Select1 = 348;
        public const int Write_Relay_Setpoint_Output1 = 349;
        public const int Write_Relay_DiffVal_Output1 = 351;
        public const int Write_Relay_Control_Mode1 = 353;
        public const int Write_Delay_ON_DO1 = 354;
        public const int Write_Delay_OFF_DO1 = 355;
        public const int Write_Relay_Control_Enable = 356;
        public const int Write_Delay_Turn_DO1 = 357;
        public const int Write_Config_No_DO = 12;

        public const int Write_Overide_Enable_AO1_REG = 610;
        /// <summary>
        /// Each offset is chained from the one before. This gives 610 to 624, with the setpoint
        /// taking two words (613–614), which is 15 words, the value of Write_Config_No_AO.
        /// </summary>
        public const int Write_Overide_Value_AO1_REG = (Write_Overide_Enable_AO1_REG + 1);
        public const int Write_Analog_Calculate_Select1 = (Write_Overide_Value_AO1_REG + 1);
        public const int Write_Analog_Setpoint1 = (Write_Analog_Calculate_Select1 + 1);
        public const int Write_Analog_P_Const1 = (Write_Analog_Setpoint1 + 2);
        public const int Write_Analog_I_Const1 = (Write_Analog_P_Const1 + 1);
        public const int Write_Analog_D_Const1 = (Write_Analog_I_Const1 + 1);
        public const int Write_Analog_T_Const1 = (Write_Analog_D_Const1 + 1);
        public const int Write_Analog_Max_Value1 = (Write_Analog_T_Const1 + 1);
        public const int Write_Analog_Min_Value1 = (Write_Analog_Max_Value1 + 1);
        public const int Write_Analog_Control_Mode1 = (Write_Analog_Min_Value1 + 1);
        public const int Write_Delay_ON_AO1 = (Write_Analog_Control_Mode1 + 1);
        public const int Write_Delay_OFF_AO1 = (Write_Delay_ON_AO1 + 1);
        public const int Write_Analog_Control_Enable = (Write_Delay_OFF_AO1 + 1);
        public const int Write_Config_No_AO = (Write_Config_No_UI + 3);

        public static string Test1;               //test
        public static string Test2;               //test
        public static String DisplayStatusPoint = "IDE";
        public static String DisplayStatusOverview = "IDE";

        //special register 1000=high 16 bit, 1001=low 16bit, 
        public const int Write_Power_ON = 910;
        /// <summary>
        /// The chain gives 911, 912, 913 and 914. ScheduleDelay1 then lands at 929, which leaves 15
        /// words after 914 for the lengths.
        /// </summary>
        public const int Write_Remote_Set = Write_Power_ON + 1;
        public const int Write_Control_ON = Write_Remote_Set + 1;
        public const int Write_ScheduleStart1 = Write_Control_ON + 1;
        public const int Write_ScheduleLength1 = Write_ScheduleStart1 + 1;
        public const int Write_ScheduleDelay1 = Write_ScheduleLength1 + 15;
        public const int Write_DDC_Config_Global_Save = 933;                 //save value to EPROM =0;
        public const int Write_Set_Time = Write_DDC_Config_Global_Save + 1;      //Set time =1
        public static string TextDateTime;

        /// <summary>
        /// Point n (from 0) has its value words at 1000 + 3n and 1001 + 3n and its status at 1002 +
        /// 3n. The last of 250 points ends at 1749.
        /// </summary>
        public const int Write_Point_ValueA = 1000;
        public const int Write_Point_ValueB = 1001;
        public const int Write_Point_Status = 1002;

        public const int Write_MasterBaud = 0;            //MasterBaudIndex
        
        public const int Write_POINT_Count = 1;
        /// <summary>
        /// The offsets 2 to 8 hold the seven fields of the first point. Point n (from 0) adds 7n,
        /// which matches Write_POINT_NO_PARA.
        /// </summary>
        public const int Write_POINT_ADDRESS1 = 2;
        public const int  Write_POINT_REGType1=3;
        public const int Write_POINT_REG_ID1 = 4;
        public const int Write_POINT_DATA_TYPE1 = 5;
        public const int Write_POINT_INTERNALID1 = 6;
        public const int Write_POINT_READWRITE1 = 7;
        public const int Write_POINT_SCALE1 = 8;
        public const int Write_POINT_NO_PARA = 7;
        /// <summary>
        /// The form handlers clamp the point count to this value. At 250 points the list ends at
        /// word 2 + 250 × 7 − 1 = 1751, inside PointListConfig.
        /// </summary>
        public const int Write_MAX_Point_Count = 250;

        public static int Progress = 0;

        public static String SavedComport = "COM1";
        public static String SavedBaurate = "38400";
        public static byte SavedAddress = 1;

        public static byte[] WriteBuffer = new byte[250]; 
        public static byte[] ReadBuffer = new byte[250];

        public static bool Need2Write = false;
        public static bool Need2Read = false;
        /// <summary>
        /// Set by the load and update buttons. The handlers fill the buffers before setting them.
        /// </summary>
        public static bool NeedReadPointList = false;
        public static bool NeedWritePointList = false;

        public static Int16[] PointDataWrite = new Int16[5000];
        public static Int16[] PointDataRead = new Int16[5000];
        public static Int16[] PointListConfig = new Int16[2600];

        public static bool ConnectedStatus = false;

        public static bool Need2UpdateConfigDataFormDDC = false;
        public static bool Need2UpdateConfigTablePointlist = false;
        /// <summary>
        /// Raised by BtUpdateTime_Click after it stores the time in word 934.
        /// </summary>
        public static bool Need2SetTime = false;
        public static int PreSelectedUI = 0;
        public static int PreSelectedCalcualteInput = 0;
        public static int PreSelectAO = 0;
        public static int PreSelectDO = 0;
        public static int PreselectSchedulehour = 0;
        public static int PreselectScheduleDelay = 0;

        //CSV field
        public static bool Writinglog = false;
        /// <summary>
        /// Zero means the next log tick writes the CSV header first. Choosing a new folder resets
        /// it.
        /// </summary>
        public static int CSV_IndexRow = 0;
        /// <summary>
        /// A path without an extension, to which ".csv" is added on each write. The relative
        /// default resolves against the process's current directory.
        /// </summary>
        public static String FileNameCSV = "Datalog";

        public static int delay_time = 400;
        public static short[] API_Write = new short[8];

        public static string ConnectBMS_Status = "";

        public static bool NeedToUpdateBMS = false;
        public static string GlobalStatus = " Ready to work!";
    }
}
