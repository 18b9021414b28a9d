/*
 * Shared program state and plain data records: cTim and cConf hold static fields that any code can
 * read or change, including the port name, unit conversion factors and one shared _Para instance,
 * while the other classes only group related values.
 */
using System.Windows.Forms;

namespace nStruct
{
    public static class cTim
    {
        public static int RS232;
    }
    public static class cConf
    {
        public static bool IsSuperUser = false;
        public static string COM_PORT_NAME = "COM1";

        public static int Model = 0;
        public static bool Duration_Flag = false;

        public static float CPM_to_pCi_Factor = 0.21875f;
        /// <summary>
        /// cUtil.RADON_Result_View_from_pCi multiplies a pCi reading by this and truncates it to
        /// show Bq, so 4.0 becomes 148.
        /// </summary>
        public static float pCi_to_Bq_Factor = 37f;
        public static float Correct_Factor = 1.0f;
        public static _Para Para = new nStruct._Para();
        public static int BLE_COMM_STATUS = 0;

    }
    public class _PROTECT
    {
        public int NOW_CHECK_STATUS;
        public int MODE;
        public uint PROTECT_COUNT;
        public uint OPERATION_COUNT;
    }
    public class _INFOR
    {
        public string SN_DT = "";
        public string SN_No = "";
        public string SN_View = "";
        public string ModelName = "";
        public string FW_Ver = "";
    }

    public class _Para
    {
        public byte FRD400_TYPE;
        public byte DeviceType;
        public bool IsChange;
        public byte Unit;

        public byte MIDTERM_STEP;

        public bool BUZZER;
        public bool WARN_ENABLE;
        public float WARN_LEVEL_pCi = 4.0f;
        /// <summary>
        /// Matches WARN_LEVEL_pCi times 37 (4.0 × 37 = 148); changing one default does not update
        /// the other.
        /// </summary>
        public ushort WARN_LEVEL_Bq = 148;
        public int AVG_STEP;
        public int CPM_AVG_Time_min=30;
        public bool LOG_Enable;
        public _INFOR INFOR = new nStruct._INFOR();
        public float Correct_Factor = 4.0f;
    }
    public class __CLOCK
    {
        public int Proc_Time_sec;
        public ushort day_count;
        public byte Year;
        public byte Mon;
        public byte Day;
        public byte Hour;
        public byte Min;
        public byte Sec;
    }
}
