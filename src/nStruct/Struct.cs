/*
 * Data holders and application-wide static state shared by the file, grid and serial code: live
 * measurement results, sensor readings, module details, the device log table, log file contents
 * and viewer data. Fixed array sizes set capacities of 1440 samples per __LogData, 8760 per
 * __LogTable and for the viewer, and 20 log table entries.
 */
using System;

namespace nStruct
{
    public class __RESULT
    {
        public int graph_no_10min;
        public uint DC_SUM_RESULT;
        public byte min_count;
        public uint Pulse_10min;
        public uint Pulse_60min;
        public uint Pulse_Count;
        public uint Pulse_Count_Total;
        public float pCi;
        public float PEAK_pCi;
        public float AVG_pCi;
        public float MEDTERM1d_pCi; 
        public float MEDTERM2d_pCi; 
        public float LONGTERM_pCi;
        public ushort Bq;
        public ushort PEAK_Bq;
        public ushort AVG_Bq;
        public ushort MEDTERM1d_Bq;
        public ushort MEDTERM2d_Bq;
        public ushort LONGTERM_Bq;


        /// <summary>
        /// Two entries, one per value, indexed 0 and 1.
        /// </summary>
        public ushort[] Module_Bq = new ushort[2];

        public int[] MEDTERM1d_CNT = new int[2];  
    };

    public class __SENSOR
    {
        public bool VIB_STATUS_400;
        public byte VIB_STATUS_1600;
        public Byte Temp;
        public Byte Humi;
        public ushort Barometer;
    };
    public static class cMeas
    {
        public static byte CH_No = 0x00;
        public static byte STATUS = 0x00;
        /// <summary>
        /// Holds four references that stay null until assigned, as do the elements of VIEW_DATA and
        /// cMLOG.Table.
        /// </summary>
        public static __MODULE[] MOD = new __MODULE[4];
        public static bool OP_STATUS = false;
        public static __CLOCK CLOCK = new __CLOCK();
        public static __RESULT RET = new __RESULT();
        public static __SENSOR SENSOR = new __SENSOR();

        public static bool RESULT_OK = false;
        public static bool MEDTERM1d_RESULT_OK = false;       
        public static bool MEDTERM2d_RESULT_OK = false;       
        public static bool LONGTERM_RESULT_OK = false ;       

        public static __CLOCK ST = new __CLOCK();
        public static DateTime STIME = new DateTime();

        /// <summary>
        /// Log_File_Write reads entries 1 and 2 for the superuser module columns, so they must be
        /// set before writing a type 2 superuser file.
        /// </summary>
        public static __LogData[] VIEW_DATA = new __LogData[3];
    };

    public class __MODULE
    {
        public byte Type;
        public uint SN_No;
        public uint SN_Date;
        public float Correct_Factor;
        public _PROTECT PROTECT = new _PROTECT();
    }
    public static class cNowData
    {
        public static int DataNo = 0x00;
        public static int S_Add = 0x00;
        public static int Send_no = 0x00;
        public static bool IsFull = false;
        public static int[] b16_pCi = new int[1440];
    };
 
    public static class cMLOG
    {
        public static bool IsSelect = false;
        public static int SelectIndex = 0;
        public static int Table_no = 0;
        public static int NowIndex = 0;
        public static bool OnOff = false;
        /// <summary>
        /// Grid_Init_Update reads entries 0 to Table_no-1, so Table_no can be at most 20 and those
        /// entries must be created first.
        /// </summary>
        public static __LogTable[] Table = new __LogTable[20];
        public static _INFOR INFOR = new _INFOR();
    }

    public class __LogTable
    {
        public bool IsSaved;
        public DateTime S_TIME;
        public DateTime N_TIME;
        public UInt16 no;
        public Byte CheckSum;        
        public float Peak_pCi;
        public float Peak_Bq;
        /// <summary>
        /// Each __LogTable allocates seven arrays of 8760 samples.
        /// </summary>
        public float[] pCi = new float[8760];
        public UInt16[] Bq = new UInt16[8760];
        public UInt16[] Mod1_Bq = new UInt16[8760];
        public UInt16[] Mod2_Bq = new UInt16[8760];
        public float[] Temp = new float[8760];
        public int[] Humi = new int[8760];
        public UInt16[] Baro = new UInt16[8760];
    }
    public class __LogData
    {
        public DateTime S_TIME;
        public DateTime N_TIME;
        public string fName;

        public int DataNo;
        public float Peak_Value_pCi;
        public float Peak_Value_Bq;
        public int Unit;
        public int Avg_Step;
        public int Avg_No;
        public int Avg_X_Scale_Type;


        public _INFOR INFOR = new _INFOR();
        

        /// <summary>
        /// The 1440-entry arrays cap DataNo for both Log_File_Write and Log_File_Read_for_Viewer.
        /// </summary>
        public float[] pCi = new float[1440];
        public int[] Bq = new int[1440];
        public float[] Temp = new float[1440];
        public int[] Humi = new int[1440];
        public UInt16[] Baro = new UInt16[1440];

        public float[] Avg_X = new float[1440];
        public float[] Avg_pCi = new float[1440];
        public float[] Avg_Bq = new float[1440];
    }
    public static class cViewLogData
    {
        public static string fName;
        public static int DataNo = 0x00;
        public static string ModelName;
        public static float Peak_Value_pCi = 0.0f;
        public static float Peak_Value_Bq = 0.0f;
        public static int mode = 0;
        public static _INFOR INFOR = new _INFOR();
        public static DateTime S_TIME = new DateTime();
        public static DateTime N_TIME = new DateTime();


        public static float X_step = 1.0f;
        /// <summary>
        /// The viewer arrays hold up to 8760 samples, more than the 1440 a __LogData can carry.
        /// </summary>
        public static float[] pCi = new float[8760];
        public static int[] Bq = new int[8760];
        public static float[] Temp = new float[8760];
        public static int[] Humi = new int[8760];
        public static ushort[] Baro = new ushort[8760];
    }
}
