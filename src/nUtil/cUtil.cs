/*
 * Static helpers that turn device values into display text and back: radon readings, meter
 * readings and elapsed times are formatted, file names and date strings are built, delimited
 * strings are split and single fields parsed by index, and hex text or byte pairs become numbers
 * or bit strings. The only shared state read is nStruct.cConf.pCi_to_Bq_Factor; the Now* helpers
 * and DateTime_to_String read the system clock. The field parsers all go through char_split or
 * get_vals over string.Split, and the hex parsers go through Char2Byte. mDelay_ms blocks its
 * caller while Application.DoEvents keeps processing window messages.
 */
using System;
using System.Windows.Forms;

namespace nUtil
{
    class cUtil
    {
        /// <summary>
        /// Truncates toward zero at two decimals by scaling by 100 and casting to int: 3.149 gives
        /// 314 and then 3.14, and -1.239 gives -1.23.
        /// </summary>
        public static float Round_Down(int PN, float pCi)
        {
            return ((int)((pCi * 100))) / 100.0f;
        }

        /// <summary>
        /// OnOff false always yields "----". Unit 0 shows pCi with fewer decimals as the value
        /// grows. Any other unit shows an integer Bq value, pCi times cConf.pCi_to_Bq_Factor
        /// truncated, so 4.0 gives "148".
        /// </summary>
        public static string RADON_Result_View_from_pCi(bool OnOff, int unit, float pCi)
        {
            string Temp = "";
            if (OnOff == false)
            {
                Temp = "----";

            }
            else
            {
                if (unit == 0)
                {
                    // 123.4 gives "123", 12.34 gives "12.3", 1.234 gives "1.23"; the 99.9 boundary
                    // itself prints as "100".
                    if (pCi >= 99.9f) Temp = string.Format("{0:0}", pCi);
                    else if (pCi >= 10.0f) Temp = string.Format("{0:0.0}", pCi);
                    else Temp = string.Format("{0:0.00}", pCi);
                }

                else Temp = ((int)(pCi * nStruct.cConf.pCi_to_Bq_Factor)).ToString();
            }
            return Temp;
        }


        /// <summary>
        /// Produces ModelName_SNView_yyyyMMdd_HHmmss.txt, taking the start time through
        /// DateTime_to_FileName_Type_C at one-second resolution.
        /// </summary>
        public static string Making_Log_File_Name(nStruct.__LogData inDat)
        {
            return inDat.INFOR.ModelName + "_" + inDat.INFOR.SN_View + "_" + DateTime_to_FileName_Type_C(inDat.S_TIME) + ".txt";
        }

        public static DateTime DateTime_Convert_from_CLOCK(nStruct.__CLOCK inCLOCK)
        {
            // The clock keeps the year as an offset from 2000. The DateTime constructor throws
            // ArgumentOutOfRangeException on any invalid field, such as month 0 or day 31 in a
            // 30-day month.
            int year = inCLOCK.Year + 2000;
            int month = inCLOCK.Mon;
            int day = inCLOCK.Day;
            int hour = inCLOCK.Hour;
            int min = inCLOCK.Min;
            int second = inCLOCK.Sec;
            return new DateTime(year, month, day, hour, min, second);
        }

        /// <summary>
        /// Splits a second count into days and time of day: 90061 s is 25 h, 1 min, 1 s, which
        /// prints as "1d 01:01:01". Under one day the day part is left off, giving "HH:mm:ss".
        /// </summary>
        public static string Display_Process_Time_from_Second(int inSec)
        {
            int iHour, iMin, iSec;
            string result = "";
            iHour = inSec / 60 / 60;//hour
            iMin = (inSec / 60) % 60;//min
            iSec = inSec % 60;//sec
            // Days are taken from the unwrapped hour count before the hours are reduced below 24.
            int iday = iHour / 24;
            if (iHour >= 24) iHour = iHour % 24;
            if (iday == 0) result = string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSec);
            else result = string.Format("{0}d {1:D2}:{2:D2}:{3:D2}", iday, iHour, iMin, iSec);
            return result;
        }


        /// <summary>
        /// Reads day_count, Hour, Min and Sec as stored, with no carrying, and uses the same two
        /// formats as the int overload.
        /// </summary>
        public static string Display_Process_Time_from_Second(nStruct.__CLOCK inCLOCK)
        {
            int iday, iHour, iMin, iSec;
            string result = "";

            iday = inCLOCK.day_count;
            iHour = inCLOCK.Hour;//hour
            iMin = inCLOCK.Min;//min
            iSec = inCLOCK.Sec;//sec
            if (iday == 0) result = string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSec);
            else result = string.Format("{0}d {1:D2}:{2:D2}:{3:D2}", iday, iHour, iMin, iSec);
            return result;
        }

        /// <summary>
        /// Every field is zero-padded and separated by tabs, with no other separators.
        /// </summary>
        public static string DateTime_String_Convert_Type_A(DateTime inDT)
        {
            return string.Format("{0:D4}\t{1:D2}\t{2:D2}\t{3:D2}\t{4:D2}\t{5:D2}", inDT.Year, inDT.Month, inDT.Day, inDT.Hour, inDT.Minute, inDT.Second);
        }

        /// <summary>
        /// Builds "number unit" text. DeviceType 0 is a voltage, 1 is mA and 2 is A; ACDC 0 selects
        /// DC and any other value AC. For example (0, 1, 1, 1.5) gives "1.50 ACV".
        /// </summary>
        public static string BLE_Display_Data_Result(int DeviceType, int ACDC, int OpGain, float inVal)
        {
            string Num = "";
            string Unit = "";
            switch (DeviceType)
            {
                case 0:
                    // A higher OpGain gives fewer decimals: 0 gives three, 1 gives two, 2 gives
                    // one.
                    switch (OpGain)
                    {
                        case 0: Num = string.Format("{0:0.000}", inVal); break;
                        case 1: Num = string.Format("{0:0.00}", inVal); break;
                        case 2: Num = string.Format("{0:0.0}", inVal); break;
                    }
                    if (ACDC == 0) Unit = "DCV";
                    else Unit = "ACV";
                    break;
                case 1:
                    Num = string.Format("{0:0.0}", inVal);
                    if (ACDC == 0) Unit = "mA(DC)"; else Unit = "mA(AC)";
                    break;
                case 2:
                    Num = string.Format("{0:0.00}", inVal);
                    if (ACDC == 0) Unit = "A(DC)"; else Unit = "A(AC)";
                    break;
            }
            // If DeviceType or OpGain matches no case, Num stays empty, so the result is only " "
            // plus the unit, or a single space.
            Num = Num + " " + Unit;
            return Num;
        }

        /// <summary>
        /// Minute resolution; it shares the stem of DateTime_to_FileName_Final, so names built from
        /// the same DateTime differ only in .tmp versus .dat.
        /// </summary>
        public static string DateTime_to_FileName_temp(DateTime dt)
        {
            return string.Format("FRD1600_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}.tmp", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
        }
        public static string DateTime_to_FileName_Type_C(DateTime dt) { return string.Format("{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second); }
        public static string DateTime_to_FileName_Type_D(DateTime dt) { return string.Format("{0:D4}.{1:D2}.{2:D2} {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second); }
        /// <summary>
        /// Same stem as DateTime_to_FileName_temp, with the .dat extension.
        /// </summary>
        public static string DateTime_to_FileName_Final(DateTime dt)
        {
            return string.Format("FRD1600_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}.dat", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
        }

        /// <summary>
        /// Reads DateTime.Now once and gives yyyyMMdd_HHmm, with no prefix or extension.
        /// </summary>
        public static string DateTime_to_String()
        {
            DateTime dt = DateTime.Now;
            return string.Format("{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
        }

        /// <summary>
        /// Four spaces separate date and time here, unlike the single space of
        /// DateTime_to_String_for_FileNameLabel.
        /// </summary>
        public static string DateTime_to_String_for_FileList(DateTime dt)
        {
            return string.Format("{0:D4}.{1:D2}.{2:D2}    {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        public static string DateTime_to_String_for_FileNameLabel(DateTime dt)
        {
            return string.Format("{0:D4}.{1:D2}.{2:D2} {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }


        /// <summary>
        /// Elapsed seconds from sDateTime to nDateTime, fractions included; the result is negative
        /// when nDateTime is earlier.
        /// </summary>
        public static float Time_Convert_to_Float(DateTime sDateTime, DateTime nDateTime)
        {
            return (float)(nDateTime - sDateTime).TotalSeconds;
        }

        /// <summary>
        /// Any value other than 0, 1 or 2 returns an empty string.
        /// </summary>
        public static string Result_Valut_to_String(int inVal)
        {
            string Val = "";
            switch (inVal)
            {
                case 0://정지됨
                    Val = "STOP";
                    break;
                case 1: Val = "O.K"; break;
                case 2: Val = "N.G"; break;
            }
            return Val;
        }

        /// <summary>
        /// Linear correction y = 0.9591·x + 21.556, so an input of 100 gives 117.466.
        /// </summary>
        public static float Calc_Current_Fitting(float inVal)
        {
            float y;
            float Gain = 0.9591f;
            float Offset = 21.556f;

            y = (Gain * inVal) + Offset;
            // Any result at or below the offset, which means an input of 0 or less, is clamped to
            // 0.
            if (y <= Offset) y = 0;
            return y;
        }
        /// <summary>
        /// Linear correction y = 1.00181·x + 0.33753, so 10 gives 10.35563; inputs of 0 or less
        /// return 0, as in Calc_Current_Fitting.
        /// </summary>
        public static float Calc_Current_Limit_Fitting(float inVal)
        {
            float y;
            float Gain = 1.00181f;
            float Offset = 0.33753f;

            y = (Gain * inVal) + Offset;
            if (y <= Offset) y = 0;
            return y;
        }

        /// <summary>
        /// Splits on backslashes. Key 0 returns every segment but the last, each followed by a
        /// backslash; any other key returns the last segment. "C:\a\b.txt" gives "C:\a\" or
        /// "b.txt", and a string with no backslash gives "" or the whole string.
        /// </summary>
        public static string File_Seperate_From_FullName(int key, string inStr)
        {
            string DIR = "";
            string FILE_NAME = "";
            string[] Dat;

            Dat = mSplit_Directory(inStr);
            if (Dat.Length != 0)
            {
                FILE_NAME = Dat[Dat.Length - 1];
                for (int i = 0; i < (Dat.Length - 1); i++)
                {
                    DIR = DIR + Dat[i] + "\\";
                }
                if (key == 0) return DIR;
                else return FILE_NAME;
            }
            else
                return "";

        }

        /// <summary>
        /// Concatenates the first size chars; a size larger than the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string CharArray_to_String(int size, char[] inChar)
        {
            string Val = "";
            for (int i = 0; i < size; i++)
            {
                Val = Val + inChar[i];
            }
            return Val;
        }
        /// <summary>
        /// Expects "year.month.day" and packs it into three bytes. The year is reduced to two
        /// digits, then split: its high nibble goes to byte 0, and its low nibble shares byte 1
        /// with the month's low nibble. Byte 2 is the day. Year 37, month 9 and day 30 give bytes
        /// 2, 0x59 (89) and 30.
        /// </summary>
        public static byte[] ROM_SAVE_Date_Convert_to_Byte_Array(string inDate)
        {
            byte[] temp = new byte[3];
            string[] Right_Date_Dat;
            string year;

            Right_Date_Dat = cUtil.char_split('.', inDate);
            year = Convert.ToString(Convert.ToInt32(Right_Date_Dat[0]) % 100);
            temp[0] = Convert.ToByte(year);
            temp[1] = Convert.ToByte(Right_Date_Dat[1]);
            temp[2] = Convert.ToByte(Right_Date_Dat[2]);
            // Months 1–12 fit in one nibble, so month_H + month_L never exceeds 255.
            byte month_H = Convert.ToByte(Convert.ToByte(temp[0] & 0xF) << 4);
            byte month_L = Convert.ToByte(temp[1] & 0xF);
            temp[1] = Convert.ToByte(month_H + month_L);
            // This runs after temp[0] has fed month_H; doing it earlier would lose the year's low
            // nibble.
            temp[0] = Convert.ToByte((temp[0]) >> 4);
            return temp;
        }

        /// <summary>
        /// Formats seconds as HH:mm:ss.ff with the hours taken mod 24: 3725.5 gives "01:02:05.50",
        /// and 90000 gives "01:00:00.00".
        /// </summary>
        public static string ProcessTime_Convert_to_String(float inVal)
        {
            int rawSec = (int)(System.Math.Floor(inVal));
            float FrSec = inVal - rawSec;
            int iSec = rawSec % 60;
            int iMin = (rawSec / 60) % 60;
            int iHour = (rawSec / 60 / 60) % 24;
            // The fraction is truncated to hundredths, not rounded.
            int iFr_Sec = (int)(FrSec * 100);

            return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D2}", iHour, iMin, iSec, iFr_Sec);
        }

        /// <summary>
        /// Same as ProcessTime_Convert_to_String without the fraction: 3725.9 gives "01:02:05".
        /// </summary>
        public static string ProcessTime_Convert_to_String2(float inVal)
        {
            int rawSec = (int)(System.Math.Floor(inVal));
            int iSec = rawSec % 60;
            int iMin = (rawSec / 60) % 60;
            int iHour = (rawSec / 60 / 60) % 24;

            return string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSec);
        }

        /// <summary>
        /// Returns every backslash-separated segment but the last, each with a trailing backslash,
        /// the same as File_Seperate_From_FullName with key 0.
        /// </summary>
        public static string Find_Directory_from_FileName(string infile)
        {
            string DIR = "";
            string[] Dat;

            Dat = cUtil.char_split('\\', infile);
            for (int i = 0; i < (Dat.Length - 1); i++)
            {
                DIR = DIR + Dat[i] + "\\";
            }
            return DIR;
        }

        /// <summary>
        /// Builds a second count for each time from day of month, hour, minute, second and
        /// milliseconds, then subtracts. Day 2 at 10:00:00 minus day 1 at 09:00:00 gives 208800 −
        /// 118800 = 90000.
        /// </summary>
        public static float PastTime_Convert_to_Float(DateTime STime, DateTime NTime)
        {
            float iPastTime = STime.Day * 24 * 60 * 60 + STime.Hour * 60 * 60 + STime.Minute * 60 + STime.Second + (STime.Millisecond) / 1000.0f;
            float iTOPastTime = NTime.Day * 24 * 60 * 60 + NTime.Hour * 60 * 60 + NTime.Minute * 60 + NTime.Second + (NTime.Millisecond) / 1000.0f;
            return iTOPastTime - iPastTime;
        }

        /// <summary>
        /// Weighted sum using a 360-day year of 30-day months, with each field scaled to seconds
        /// and summed in float.
        /// </summary>
        public static float DateTime_Convert_to_Float(DateTime inDT)
        {
            return inDT.Year * (12.0f * 30.0f * 24.0f * 60.0f * 60.0f) + inDT.Month * (30.0f * 24.0f * 60.0f * 60.0f) + inDT.Day * (24.0f * 60.0f * 60.0f) +
                inDT.Hour * (60.0f * 60.0f) + inDT.Minute * 60.0f + inDT.Second;
        }

        /// <summary>
        /// Parses "H:M:S" into seconds, so "01:02:05.5" gives 3725.5. Fewer than three fields
        /// throws IndexOutOfRangeException, and Convert.ToSingle uses the current culture's decimal
        /// separator.
        /// </summary>
        public static float Time_Convert_String_to_Float(string inStr)
        {
            float value1, value2, value3;
            string[] temp = cUtil.char_split(':', inStr);
            value1 = Convert.ToSingle(temp[0]);
            value2 = Convert.ToSingle(temp[1]);
            value3 = Convert.ToSingle(temp[2]);
            return value1 * 60.0f * 60.0f + value2 * 60.0f + value3;
        }
        /// <summary>
        /// The sum is still computed in float and only widened to double on return.
        /// </summary>
        public static double Time_Convert_String_to_Double(string inStr)
        {
            float value1, value2, value3;
            string[] temp = cUtil.char_split(':', inStr);
            value1 = Convert.ToSingle(temp[0]);
            value2 = Convert.ToSingle(temp[1]);
            value3 = Convert.ToSingle(temp[2]);
            return value1 * 60.0f * 60.0f + value2 * 60.0f + value3;
        }

        /// <summary>
        /// Returns the number of separators plus one, so an empty string counts as 1.
        /// </summary>
        public static int String_Convert_to_ElementNo(char c, string inStr)
        {
            string[] temp = cUtil.char_split(c, inStr);
            return temp.Length;
        }

        /// <summary>
        /// Convert.ToByte reads the field as decimal 0–255, so "255" gives 255 while "FF" throws
        /// FormatException; String_Convert_to_mByte behaves the same.
        /// </summary>
        public static byte String_Convert_to_mHex(int index, char c, string inStr)
        {
            byte val;
            string[] temp = cUtil.char_split(c, inStr);
            val = Convert.ToByte(temp[index]);
            return val;
        }

        public static byte String_Convert_to_mByte(int index, char c, string inStr)
        {
            byte val;
            string[] temp = cUtil.char_split(c, inStr);
            val = Convert.ToByte(temp[index]);
            return val;
        }

        /// <summary>
        /// A field of 0 gives false and any other value from 1 to 255 gives true; values outside
        /// byte range throw OverflowException.
        /// </summary>
        public static bool String_Convert_to_mBool(int index, char c, string inStr)
        {
            bool val;
            string[] temp = cUtil.char_split(c, inStr);
            int Val = Convert.ToByte(temp[index]);
            if (Val == 0) val = false;
            else val = true;
            return val;
        }

        /// <summary>
        /// Fields 0–3 pass through and 4–255 map to 0.
        /// </summary>
        public static int String_Convert_to_mIntegerSelect(int index, char c, string inStr)
        {
            int val;
            string[] temp = cUtil.char_split(c, inStr);
            if (Convert.ToByte(temp[index]) == 0) val = 0;
            else if (Convert.ToByte(temp[index]) == 1) val = 1;
            else if (Convert.ToByte(temp[index]) == 2) val = 2;
            else if (Convert.ToByte(temp[index]) == 3) val = 3;



            else val = 0;
            return val;
        }


        /// <summary>
        /// The field goes through MyHex2Byte, so it is read as hex, unlike String_Convert_to_mByte.
        /// </summary>
        public static byte String_Hex_Convert_to_mByte(int index, char c, string inStr)
        {
            byte val;
            string[] temp = cUtil.char_split(c, inStr);
            val = MyHex2Byte(temp[index]);
            return val;
        }

        /// <summary>
        /// Like the other typed field readers, an index past the last field throws
        /// IndexOutOfRangeException, and text that doesn't fit the type throws from Convert.
        /// </summary>
        public static int String_Convert_to_mInteger(int index, char c, string inStr)
        {
            int val;
            string[] temp = cUtil.char_split(c, inStr);
            val = Convert.ToInt32(temp[index]);
            return val;
        }
        public static ushort String_Convert_to_mUInt16(int index, char c, string inStr)
        {
            ushort val;
            string[] temp = cUtil.char_split(c, inStr);
            val = Convert.ToUInt16(temp[index]);
            return val;
        }
        public static uint String_Convert_to_mUInt32(int index, char c, string inStr)
        {
            uint val;
            string[] temp = cUtil.char_split(c, inStr);
            val = Convert.ToUInt32(temp[index]);
            return val;
        }
        public static float String_Convert_to_mFloat(int index, char c, string inStr)
        {
            float val;
            string[] temp = cUtil.char_split(c, inStr);
            val = Convert.ToSingle(temp[index]);
            return val;
        }
        /// <summary>
        /// Returns the raw field text, with no trimming.
        /// </summary>
        public static string String_Convert_to_mString(int index, char c, string inStr)
        {
            string val;
            string[] temp = cUtil.char_split(c, inStr);
            val = temp[index];
            return val;
        }

        /// <summary>
        /// Expects "yyyy.MM.dd HH:mm:ss" with one space, as made by DateTime_To_String or
        /// DateTime_to_String_for_FileNameLabel. The four-space FileList form leaves temp[1] empty,
        /// and Convert.ToInt32 then throws FormatException.
        /// </summary>
        public static DateTime String_Convert_to_mDateTime(string inStr)
        {
            string[] temp = cUtil.char_split(' ', inStr);
            string[] Date = cUtil.char_split('.', temp[0]);
            string[] Time = cUtil.char_split(':', temp[1]);
            DateTime mDateTime = new DateTime(Convert.ToInt32(Date[0]), Convert.ToInt32(Date[1]), Convert.ToInt32(Date[2]), Convert.ToInt32(Time[0]), Convert.ToInt32(Time[1]), Convert.ToInt32(Time[2]));
            return mDateTime;
        }

        /// <summary>
        /// inByte holds one bit value per element. Dir 0 reads from index Bit−1 down to 0; any
        /// other Dir reads upward. With Dual_Byte_To_Binary output, Dir 0 therefore prints the most
        /// significant bit first.
        /// </summary>
        public static string Binary_To_String(int Dir, int Bit, byte[] inByte)
        {
            string val = "";
            if (Dir == 0)
            {
                for (int i = 0; i < Bit; i++)
                {
                    val = val + inByte[(Bit - 1) - i];
                }
            }
            else
            {
                for (int i = 0; i < Bit; i++)
                {
                    val = val + inByte[i];
                }
            }
            return val;
        }

        /// <summary>
        /// Dir 0 prints the most significant bit first and other values the least significant
        /// first: 5 with Bit 4 gives "0101" or "1010".
        /// </summary>
        public static string Binary_To_String(int Dir, int Bit, byte inByte)
        {
            string val = "";
            int Va1;
            if (Dir == 0)
            {
                for (int i = 0; i < Bit; i++)
                {
                    Va1 = inByte >> ((Bit - 1) - i) & 0x1;
                    val = val + Va1;
                }
            }
            else
            {
                for (int i = 0; i < Bit; i++)
                {
                    Va1 = inByte >> i & 0x1;
                    val = val + Va1;
                }
            }
            return val;
        }

        /// <summary>
        /// Dir 0 matches the two-argument byte overload, and inkey is not used there.
        /// </summary>
        public static string Binary_To_String(int Dir, int Bit, int inkey, byte inByte)
        {
            string val = "";
            int Va1;
            if (Dir == 0)
            {
                for (int i = 0; i < Bit; i++)
                {
                    Va1 = (inByte >> ((Bit - 1) - i)) & 0x1;
                    val = val + Va1;
                }
            }
            else
            {
                // Prints bits 0 to Bit−inkey−1, then "_", then bits inkey to Bit−1, each group
                // least significant first; Bit 8, inkey 4 and 0x1F give "1111_1000".
                for (int i = 0; i < (Bit - inkey); i++)
                {
                    Va1 = inByte >> (i) & 0x1;
                    val = val + Va1;
                }
                val = val + "_";
                for (int i = (inkey); i < Bit; i++)
                {
                    Va1 = inByte >> (i) & 0x1;
                    val = val + Va1;
                }

            }
            return val;
        }

        /// <summary>
        /// Combines the bytes high-first into 16 bits, with index 0 as the least significant bit:
        /// 0x01, 0x02 gives 0x0102, so temp[1] and temp[8] are 1.
        /// </summary>
        public static byte[] Dual_Byte_To_Binary(byte inH_byte, byte inL_byte)
        {
            ushort comp = (ushort)((inH_byte << 8) + inL_byte);
            byte[] temp = new byte[16];

            for (int i = 0; i < 16; i++)
            {
                temp[i] = (byte)((comp >> i) & 0x01);
            }
            return temp;
        }

        /// <summary>
        /// High byte first: 0x12, 0x34 gives 4660; the three overloads below compute the same value
        /// in other types.
        /// </summary>
        public static ushort Dual_Byte_To_UInt16(byte inH_byte, byte inL_byte)
        {
            return (ushort)(inH_byte * 256 + inL_byte);
        }

        public static int Dual_Byte_To_Int(byte inH_byte, byte inL_byte)
        {
            return inH_byte * 256 + inL_byte;
        }

        public static float Dual_Byte_To_float(byte inH_byte, byte inL_byte)
        {
            return inH_byte * 256 + inL_byte;
        }

        /// <summary>
        /// The float holds any 0–65535 value exactly, so 0x12, 0x34 gives "4660".
        /// </summary>
        public static string Dual_Byte_To_string(byte inH_byte, byte inL_byte)
        {
            float Val = inH_byte * 256 + inL_byte;
            return Convert.ToString(Val);
        }

        /// <summary>
        /// inKey sets the number of decimals from 0 to 7, and any other key uses 7; the formatted
        /// digits are rounded, not truncated.
        /// </summary>
        public static string Float_To_String(int inKey, float inVal)
        {
            string temp = "";
            switch (inKey)
            {
                case 0: temp = string.Format("{0:0}", inVal); break;
                case 1: temp = string.Format("{0:0.0}", inVal); break;
                case 2: temp = string.Format("{0:0.00}", inVal); break;
                case 3: temp = string.Format("{0:0.000}", inVal); break;
                case 4: temp = string.Format("{0:0.0000}", inVal); break;
                case 5: temp = string.Format("{0:0.00000}", inVal); break;
                case 6: temp = string.Format("{0:0.000000}", inVal); break;
                case 7: temp = string.Format("{0:0.0000000}", inVal); break;
                default: temp = string.Format("{0:0.0000000}", inVal); break;
            }
            return temp;
        }

        /// <summary>
        /// Rounds by formatting and parsing back, so 1.26 with key 1 gives 1.3; both steps use the
        /// current culture, which keeps the separator consistent.
        /// </summary>
        public static float Float_To_Float(int inKey, float inVal)
        {
            float temp;
            switch (inKey)
            {
                case 0: temp = Convert.ToSingle(string.Format("{0:0}", inVal)); break;
                case 1: temp = Convert.ToSingle(string.Format("{0:0.0}", inVal)); break;
                case 2: temp = Convert.ToSingle(string.Format("{0:0.00}", inVal)); break;
                case 3: temp = Convert.ToSingle(string.Format("{0:0.000}", inVal)); break;
                case 4: temp = Convert.ToSingle(string.Format("{0:0.0000}", inVal)); break;
                case 5: temp = Convert.ToSingle(string.Format("{0:0.00000}", inVal)); break;
                case 6: temp = Convert.ToSingle(string.Format("{0:0.000000}", inVal)); break;
                case 7: temp = Convert.ToSingle(string.Format("{0:0.0000000}", inVal)); break;
                default: temp = Convert.ToSingle(string.Format("{0:0.0000000}", inVal)); break;
            }
            return temp;
        }

        /// <summary>
        /// Takes the last backslash segment up to its first '.': "C:\d\log.v2.txt" gives "log".
        /// </summary>
        public static string mSplit_FileNameOnly(string s)
        {
            string[] Dat_0;
            string[] Dat_1;

            Dat_0 = cUtil.mSplit_Directory(s);
            Dat_1 = cUtil.get_vals_DOT(Dat_0[Dat_0.Length - 1]);
            return Dat_1[0];
        }

        public static string[] get_vals_DOT(string line)
        {
            char[] splits = { '.' };
            return line.Split(splits);
        }

        public static string[] mSplit_Directory(string line)
        {
            char[] splits = { '\\' };
            return line.Split(splits);
        }

        public static string[] mSplit_Comma(string line)
        {
            char[] splits = { ',' };
            return line.Split(splits);
        }

        /// <summary>
        /// Splits on ':' only, keeping empty entries like the other single-character splitters
        /// here.
        /// </summary>
        public static string[] mSplit_Semi_Colon(string line)
        {
            char[] splits = { ':' };
            return line.Split(splits);
        }

        public static string[] mSplit_HIPPEN(string line)
        {
            char[] splits = { '-' };
            return line.Split(splits);
        }

        //1-1. 시간을 String으로 바꾸어 주는 함수
        public static string DateTime_To_String(DateTime inTime)
        {
            // Builds "yyyy.MM.dd HH:mm:ss" with each field padded to two digits; the year is not
            // padded.
            string[] val = new string[6];
            int Length = 0;

            val[0] = Convert.ToString(inTime.Year) + ".";
            val[1] = Convert.ToString(inTime.Month) + ".";
            // The separator is appended before the check, so a length of 2 means a one-digit
            // value; seconds have no separator, so their check is length 1.
            if (val[1].Length == 2) val[1] = "0" + val[1];
            val[2] = Convert.ToString(inTime.Day) + " ";
            if (val[2].Length == 2) val[2] = "0" + val[2];
            val[3] = Convert.ToString(inTime.Hour) + ":";
            if (val[3].Length == 2) val[3] = "0" + val[3];
            val[4] = Convert.ToString(inTime.Minute) + ":";
            if (val[4].Length == 2) val[4] = "0" + val[4];
            val[5] = Convert.ToString(inTime.Second);
            if (val[5].Length == 1) val[5] = "0" + val[5];

            Length = val.Length;
            string Value2 = "";
            for (int i = 0; i < Length; i++)
            {
                Value2 += val[i];
            }
            return Value2;
        }
        //1-2.날짜만 만들어주는 함수
        public static string Date_To_String(DateTime inTime)
        {
            // Gives "yyyy.MM.dd " with a trailing space, from the same padding rule as
            // DateTime_To_String.
            string[] val = new string[3];
            int Length = 0;

            val[0] = Convert.ToString(inTime.Year) + ".";
            val[1] = Convert.ToString(inTime.Month) + ".";
            if (val[1].Length == 2) val[1] = "0" + val[1];
            val[2] = Convert.ToString(inTime.Day) + " ";
            if (val[2].Length == 2) val[2] = "0" + val[2];

            Length = val.Length;
            string Value2 = "";
            for (int i = 0; i < Length; i++)
            {
                Value2 += val[i];
            }
            return Value2;
        }

        //1-3.Time만 만들어 주는 함수
        public static string Time_To_String(DateTime inTime)
        {
            // Gives "HH:mm:ss" with the same padding rule.
            string[] val = new string[3];
            int Length = 0;

            val[0] = Convert.ToString(inTime.Hour) + ":";
            if (val[0].Length == 2) val[0] = "0" + val[0];
            val[1] = Convert.ToString(inTime.Minute) + ":";
            if (val[1].Length == 2) val[1] = "0" + val[1];
            val[2] = Convert.ToString(inTime.Second);
            if (val[2].Length == 1) val[2] = "0" + val[2];

            Length = val.Length;
            string Value2 = "";
            for (int i = 0; i < Length; i++)
            {
                Value2 += val[i];
            }
            return Value2;
        }

        //1-4. 2013.01.01 13:01:02 의 형식으로 실시간 Display하는 DateTime을 String 으로 변경하여 딱 시간만 Display해주기 위하여 만든 함수
        public static string NowDateTime_To_String()
        {
            string[] val = new string[6];
            int Length = 0;
            // Now is read once, so all six fields come from the same instant, even across a minute
            // or day boundary.
            DateTime now = System.DateTime.Now;
            val[0] = Convert.ToString(now.Year) + ".";
            val[1] = Convert.ToString(now.Month) + ".";
            if (val[1].Length == 2) val[1] = "0" + val[1];
            val[2] = Convert.ToString(now.Day) + " ";
            if (val[2].Length == 2) val[2] = "0" + val[2];
            val[3] = Convert.ToString(now.Hour) + ":";
            if (val[3].Length == 2) val[3] = "0" + val[3];
            val[4] = Convert.ToString(now.Minute) + ":";
            if (val[4].Length == 2) val[4] = "0" + val[4];
            val[5] = Convert.ToString(now.Second);
            if (val[5].Length == 1) val[5] = "0" + val[5];

            Length = val.Length;
            string Value2 = "";
            for (int i = 0; i < Length; i++)
            {
                Value2 += val[i];
            }
            return Value2;
        }

        //1-5.날짜만 Display해주는 함수
        public static string NowDate_To_String()
        {
            // Current date as "yyyy.MM.dd ", trailing space included.
            string[] val = new string[3];
            int Length = 0;
            DateTime now = System.DateTime.Now;

            val[0] = Convert.ToString(now.Year) + ".";
            val[1] = Convert.ToString(now.Month) + ".";
            if (val[1].Length == 2) val[1] = "0" + val[1];
            val[2] = Convert.ToString(now.Day) + " ";
            if (val[2].Length == 2) val[2] = "0" + val[2];

            Length = val.Length;
            string Value2 = "";
            for (int i = 0; i < Length; i++)
            {
                Value2 += val[i];
            }
            return Value2;
        }

        //1-6.Time Display만해주는 함수
        public static string NowTime_To_String()
        {
            // Current time as "HH:mm:ss", read from one DateTime.Now call.
            string[] val = new string[3];
            int Length = 0;
            DateTime now = System.DateTime.Now;

            val[0] = Convert.ToString(now.Hour) + ":";
            if (val[0].Length == 2) val[0] = "0" + val[0];
            val[1] = Convert.ToString(now.Minute) + ":";
            if (val[1].Length == 2) val[1] = "0" + val[1];
            val[2] = Convert.ToString(now.Second);
            if (val[2].Length == 1) val[2] = "0" + val[2];

            Length = val.Length;
            string Value2 = "";
            for (int i = 0; i < Length; i++)
            {
                Value2 += val[i];
            }
            return Value2;
        }

        /// <summary>
        /// Splits on ':', ',' and tab and rejoins with commas, so "1:2" becomes "1,2" and a
        /// trailing "3,5," stays "3,5,".
        /// </summary>
        public static string LastStr(string inString)
        {
            string val = "";
            string[] temp = null;

            temp = cUtil.get_vals(inString);
            val = "";
            for (int i = 0; i < temp.Length; i++)
            {
                val = val + temp[i];
                if (i < temp.Length - 1) val = val + ",";
            }
            // An input that yields no text, such as "", returns "0".
            if (val == "") val = "0";
            return val;

        }

        /// <summary>
        /// Lists the 1-based positions of set bits in ascending order, each followed by a comma,
        /// then passes the list through LastStr: 5 gives "1,3," and 0 gives "0".
        /// </summary>
        public static string U64BitPin_To_Sring(ulong inVal)
        {
            string Val = "";
            ulong i = 0;
            int[] Temp = new int[64];
            for (int j = 0; j < 64; j++)
            {
                if (((inVal >> j) & 0x1) == 0x1) Temp[j] = 1;
                else Temp[j] = 0;
            }

            for (i = 0; i < 64; i++)
            {
                if (Temp[i] == 1)
                {
                    Val = Val + Convert.ToString(i + 1);
                    Val = Val + ",";
                }
            }
            Val = LastStr(Val);
            return Val;
        }

        /// <summary>
        /// Lists the 1-based indexes whose element equals 1, each followed by a comma. The array
        /// needs at least 64 elements; no element equal to 1 gives "", with no "0" fallback.
        /// </summary>
        public static string UInt64toStr(int[] inVal)
        {
            ulong i = 0;
            string Val = "";
            for (i = 0; i < 64; i++)
            {
                if (inVal[i] == 1)
                {
                    Val = Val + Convert.ToString(i + 1);
                    Val = Val + ",";
                }
            }
            return Val;
        }
        public static string UInt64toStr(ulong[] inVal)
        {
            ulong i = 0;
            string Val = "";
            for (i = 0; i < 64; i++)
            {
                if (inVal[i] == 1)
                {
                    Val = Val + Convert.ToString(i + 1);
                    Val = Val + ",";
                }
            }
            return Val;
        }
        /// <summary>
        /// Same as UInt64toStr but over the first 40 elements only.
        /// </summary>
        public static string UInt40toStr(ulong[] inVal)
        {
            ulong i = 0;
            string Val = "";
            for (i = 0; i < 40; i++)
            {
                if (inVal[i] == 1)
                {
                    Val = Val + Convert.ToString(i + 1);
                    Val = Val + ",";
                }
            }
            return Val;
        }

        /// <summary>
        /// Reverses bit order, moving bit i to bit 63−i, so 1 becomes 0x8000000000000000; the
        /// positions never overlap, so adding the masks equals OR-ing them.
        /// </summary>
        public static ulong UInt64toInVert(ulong inVal)
        {
            ulong[] temp = new ulong[64];
            ulong[] mask = new ulong[64];
            ulong tVal = 0;
            for (int i = 0; i < 64; i++)
            {
                temp[i] = (inVal >> i) & 0x1;
                mask[i] = 0;
            }

            for (int i = 0; i < 64; i++)
            {
                mask[i] = temp[i] << (63 - (i));
            }

            tVal = 0;
            for (int i = 0; i < 64; i++)
            {
                tVal = tVal + mask[i];
            }
            return tVal;

        }

        /// <summary>
        /// Waits by polling DateTime.Now and calling Application.DoEvents, so event handlers can
        /// run inside the wait. The do-while makes zero or negative delays still pump messages
        /// once.
        /// </summary>
        public static void mDelay_ms(long inVal)
        {
            DateTime StartTime = System.DateTime.Now;
            DateTime NowTime = StartTime.AddMilliseconds(inVal);
            do
            {
                Application.DoEvents();
            } while (NowTime >= (StartTime = System.DateTime.Now));
        }


        /// <summary>
        /// Splits s on ':', ',' or tab and reads each token as two hex digits through MyHex2Dec:
        /// "01,A0,FF" gives 1, 160, 255. cDat must hold the larger of 8 and the token count; an
        /// empty token makes MyHex2Dec throw IndexOutOfRangeException.
        /// </summary>
        public static void String2CanData(ref byte[] cDat, string s)
        {
            string[] temp;
            temp = get_vals(s);

            for (int i = 0; i < temp.Length; i++)
            {
                cDat[i] = Convert.ToByte(cUtil.MyHex2Dec(temp[i]));
            }

            // Zero-fills the bytes after the last token up to index 7, so a short string still
            // yields eight defined bytes.
            if (temp.Length < 8)
            {
                for (int i = temp.Length; i < 8; i++)
                {
                    cDat[i] = 0;
                }
            }
        }
        /// <summary>
        /// Same as the one-dimensional overload, writing into row inKey.
        /// </summary>
        public static void String2CanData(int inKey, ref byte[,] cDat, string s)
        {
            string[] temp;
            temp = get_vals(s);

            for (int i = 0; i < temp.Length; i++)
            {
                cDat[inKey, i] = Convert.ToByte(cUtil.MyHex2Dec(temp[i]));
            }

            if (temp.Length < 8)
            {
                for (int i = temp.Length; i < 8; i++)
                {
                    cDat[inKey, i] = 0;
                }
            }
        }

        /// <summary>
        /// Reads an 8-character string as four hex byte pairs, most significant first: "0000012C"
        /// gives 256 + 44 = 300. Any other length returns 0.
        /// </summary>
        public static uint MyHex2Dec(byte inSize, string inStr)
        {
            char[] Dat = inStr.ToCharArray();
            int cd0 = 0;
            int cd1 = 0;
            uint lVal = 0;
            if (inStr.Length == 8)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (inStr.Length == 1)
                    {
                        cd0 = Char2Byte(Dat[i * 2]);
                        cd1 = 0;
                    }
                    else
                    {
                        cd0 = Char2Byte(Dat[i * 2]);
                        cd1 = Char2Byte(Dat[i * 2 + 1]);
                    }
                    uint temp = (uint)((cd0 << 4) + (0 << 0) + (cd1 << 0));
                    lVal = lVal + (temp << (((3 - i) * 8)));
                }
            }
            return lVal;
        }

        /// <summary>
        /// Reads up to two hex digits; a single digit is taken as the high nibble, so "A" gives 160
        /// while "1F" gives 31. Later characters are ignored, and "" throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int MyHex2Dec(string inStr)
        {
            char[] Dat = inStr.ToCharArray();
            int iVal = 0;
            int cd0 = 0;
            int cd1 = 0;

            if (inStr.Length == 1)
            {
                cd0 = Char2Byte(Dat[0]);
                cd1 = 0;
            }
            else
            {
                cd0 = Char2Byte(Dat[0]);
                cd1 = Char2Byte(Dat[1]);
            }

            iVal = cd0 * 16 + cd1;
            return iVal;
        }

        /// <summary>
        /// Takes the first character as the least significant digit: "1200" gives 2·16 + 1 = 33.
        /// More than four characters throws IndexOutOfRangeException.
        /// </summary>
        public static ushort MyHex2UInt16(string inStr)
        {
            char[] Dat = inStr.ToCharArray();
            int[] temp = new int[4];
            temp[0] = 0;
            temp[1] = 0;
            temp[2] = 0;
            temp[3] = 0;

            for (int i = 0; i < inStr.Length; i++)
            {
                temp[i] = Convert.ToInt16(Char2Byte(Dat[i]));
            }
            return Convert.ToUInt16(temp[3] * 256 * 16 + temp[2] * 256 + temp[1] * 16 + temp[0]);
        }

        /// <summary>
        /// Same digit rule as MyHex2Dec(string); the maximum, 15·16 + 15 = 255, means
        /// Convert.ToByte never overflows.
        /// </summary>
        public static byte MyHex2DecByte(string inStr)
        {
            char[] Dat = inStr.ToCharArray();
            int cd0 = 0;
            int cd1 = 0;

            if (inStr.Length == 1)
            {
                cd0 = Char2Byte(Dat[0]);
                cd1 = 0;
            }
            else
            {
                cd0 = Char2Byte(Dat[0]);
                cd1 = Char2Byte(Dat[1]);
            }
            return Convert.ToByte(cd0 * 16 + cd1);

        }
        /// <summary>
        /// One or two characters are read as in MyHex2DecByte. Longer strings take characters 2 and
        /// 3 as the byte and add the digit values of characters 0 and 1 unscaled, so "00FF" gives
        /// 255; the byte cast wraps any sum over 255.
        /// </summary>
        public static byte MyHex2Byte(string inStr)
        {
            char[] Dat = inStr.ToCharArray();
            int cd0 = 0;
            int cd1 = 0;
            int cd2 = 0;
            int cd3 = 0;

            if (inStr.Length == 1)
            {
                cd0 = Char2Byte(Dat[0]);
                cd1 = 0;
            }
            else if (inStr.Length == 2)
            {
                cd0 = Char2Byte(Dat[0]);
                cd1 = Char2Byte(Dat[1]);
            }
            else
            {
                cd2 = Char2Byte(Dat[0]);
                cd3 = Char2Byte(Dat[1]);
                cd0 = Char2Byte(Dat[2]);
                cd1 = Char2Byte(Dat[3]);
            }
            return (byte)(cd0 * 16 + cd1 + cd2 + cd3);
        }

        /// <summary>
        /// Maps '0'–'9' and 'A'–'F' in either case to 0–15; every other character, including those
        /// in the last case group, gives 0.
        /// </summary>
        public static int Char2Byte(char c)
        {
            int val = 0;

            switch (c)
            {
                case '0': val = 0; break;
                case '1': val = 1; break;
                case '2': val = 2; break;
                case '3': val = 3; break;
                case '4': val = 4; break;
                case '5': val = 5; break;
                case '6': val = 6; break;
                case '7': val = 7; break;
                case '8': val = 8; break;
                case '9': val = 9; break;
                case 'A': case 'a': val = 10; break;
                case 'B': case 'b': val = 11; break;
                case 'C': case 'c': val = 12; break;
                case 'D': case 'd': val = 13; break;
                case 'E': case 'e': val = 14; break;
                case 'F': case 'f': val = 15; break;
                // These are the ASCII characters directly after '9', and the empty break leaves
                // them at 0 like any other unmatched character.
                case ':':
                case ';':
                case '<':
                case '=':
                case '>':
                case '?':
                case '@':
                    break;
            }
            return val;
        }

        /// <summary>
        /// Splits on '.' or tab, keeping empty entries.
        /// </summary>
        public static string[] mSplit(string line)
        {
            char[] splits = { '.', '\t' };
            return line.Split(splits);
        }

        /// <summary>
        /// Splits on ':', ',' or tab and keeps empty entries, so "1,,2" gives three fields; LastStr
        /// and String2CanData depend on this.
        /// </summary>
        public static string[] get_vals(string line)
        {
            char[] splits = { ':', ',', '\t' };
            return line.Split(splits);
        }

        /// <summary>
        /// Splits on one character and keeps empty entries: "a..b" on '.' gives "a", "", "b". All
        /// the field parsers above index into this result.
        /// </summary>
        public static string[] char_split(char inchar, string line)
        {
            char[] splits = { ' ' };
            splits[0] = inchar;
            return line.Split(splits);
        }
        /// <summary>
        /// Splits on either character and drops empty entries, so "a, b" with ',' and ' ' gives
        /// "a", "b".
        /// </summary>
        public static string[] char_split(char inchar1, char inchar2, string line)
        {
            char[] splits = { ' ', ' ' };
            splits[0] = inchar1;
            splits[1] = inchar2;
            string[] Result = line.Split(splits);
            int Size = 0;

            // The first pass counts the non-empty entries to size the array, and the second copies
            // them in order.
            for (int i = 0; i < Result.Length; i++)
            {
                if (Result[i] != "") Size++;
            }

            string[] New = new string[Size];
            int j = 0;
            for (int i = 0; i < Result.Length; i++)
            {
                if (Result[i] != "")
                    New[j++] = Result[i];
            }

            return New;

        }
    }
}
