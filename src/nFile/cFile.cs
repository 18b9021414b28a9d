/*
 * Writes a radon measurement log as tab-separated text and reads such a file back into a __LogData
 * for viewing. The writer emits a fixed header (marker, model with device type, serial, start
 * time, last time, unit, duration, sample count) and then one row per sample, with columns chosen
 * by the global FRD400_TYPE. The reader walks the same lines in the same order. It also sets the
 * global FRD400_TYPE and Duration_Flag from the file, so a file's type decides how its rows are
 * parsed and how later code treats the loaded data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace nFile
{ 
    public static class cFile
    {   
        /// <summary>
        /// Creates or overwrites inFile. Besides inDat it reads the global FRD400_TYPE and
        /// IsSuperUser. For a type 2 superuser it also reads cMeas.VIEW_DATA[1] and [2] at the same
        /// sample index, so those entries must exist and hold at least DataNo samples. DataNo must
        /// not exceed the 1440-entry arrays of __LogData. Any exception still closes the file
        /// through finally and then reaches the caller.
        /// </summary>
        public static void Log_File_Write(string inFile, nStruct.__LogData inDat)
        {
            // The writer is created before the try, so if opening the file fails there is nothing
            // to close.
            StreamWriter RStream = new StreamWriter(inFile);
            try
            {

                string line = "";

                // The reader accepts the file only when its first line matches this text exactly.
                line = "BRASAVAN RADON DATA FILE";
                RStream.WriteLine(line);

                line = "MODEL NAME:\t" + inDat.INFOR.ModelName;
                // The device type is appended as a third field for every model, since the SN and
                // column layouts below follow it: 0 gives V1, 1 gives A, 2 gives V2. The reader maps
                // it back to FRD400_TYPE.
                if (nStruct.cConf.Para.FRD400_TYPE == 0)
                {
                    line += "\tV1";
                }
                else if (nStruct.cConf.Para.FRD400_TYPE == 1)
                {
                    line += "\tA";
                }
                else if (nStruct.cConf.Para.FRD400_TYPE == 2)
                {
                    line += "\tV2";
                }
                RStream.WriteLine(line);

                // Types 1 and 2 write the single SN_View field. Type 0 writes SN_DT and SN_No as
                // two tab-separated fields, which the reader rebuilds into SN_View.
                if (nStruct.cConf.Para.FRD400_TYPE != 0)
                {
                    line = "SN :\t" + inDat.INFOR.SN_View;
                }
                else
                {
                    line = "SN :\t" + inDat.INFOR.SN_DT + "\t" + inDat.INFOR.SN_No;
                }
                RStream.WriteLine(line);

             
                line = "Date and Time(Start):\t" + nUtil.cUtil.DateTime_to_FileName_Type_D(inDat.S_TIME);
                RStream.WriteLine(line);
                // For FRD1600 the last time is derived as ten minutes per sample after the first.
                // For example, DataNo 6 gives S_TIME plus 50 minutes, and DataNo 0 gives S_TIME
                // minus 10 minutes.
                if (inDat.INFOR.ModelName != "FRD1600")
                {
                    line = "Date and Time(Last):\t" + nUtil.cUtil.DateTime_to_FileName_Type_D(inDat.N_TIME);
                }
                else
                {
                    DateTime mDay = inDat.S_TIME.AddMinutes((inDat.DataNo * 10) - 10);
                    line = "Date and Time(Last):\t" + nUtil.cUtil.DateTime_to_FileName_Type_D(mDay);
                }
                RStream.WriteLine(line);

                // Unit 0 writes pCi/L and any other value writes Bq/m3. On reading, only the exact
                // text "pCi/L" maps back to 0 and everything else becomes 1.
                if (inDat.Unit == 0)
                {
                    line = "Unit:\tpCi/L";
                }
                else
                {
                    line = "Unit:\tBq/m3";
                }
                RStream.WriteLine(line);

                // Only FRD1600 can write 10, when Avg_Step is 0. Every other model writes 60. That
                // value reads back as Avg_Step 0 for non-FRD1600 models and as Avg_Step 3 for
                // FRD1600, so Avg_Step is not always restored to the value written.
                if (inDat.INFOR.ModelName == "FRD1600")
                {
                    if (inDat.Avg_Step == 0)
                    {
                        line = "Duration(min):\t10";                   
                    }
                    else
                    {
                        line = "Duration(min):\t60";
                    }
                }
                else
                {
                    line = "Duration(min):\t60";
                }

                RStream.WriteLine(line);

                line = "Data No:\t" + inDat.DataNo.ToString();
                RStream.WriteLine(line);

            

                // Rows are numbered from 1. Type 0 writes only the radon value, while types 1 and
                // 2 add temperature, humidity and pressure. An FRD400_TYPE outside 0 to 2 writes
                // the header with no rows.
                switch (nStruct.cConf.Para.FRD400_TYPE)
                {
                    case 0:
                        for (int x = 0; x < inDat.DataNo; x++)
                        {
                            line = (x + 1) + "\t" + nUtil.cUtil.RADON_Result_View_from_pCi(true, inDat.Unit, inDat.pCi[x]);
                            RStream.WriteLine(line);
                        }
                        break;
                    case 1:
                        for (int x = 0; x < inDat.DataNo; x++)
                        {
                            line = String.Format("{0}\t{1:0.00}\t{2}\t{3}\t{4}",
                                (x + 1), nUtil.cUtil.RADON_Result_View_from_pCi(true, inDat.Unit, inDat.pCi[x]), inDat.Temp[x], inDat.Humi[x], inDat.Baro[x]);
                            RStream.WriteLine(line);
                        }
                        break;
                    case 2:
                        for (int x = 0; x < inDat.DataNo; x++)
                        {
                            // Superusers get two more columns taken from VIEW_DATA[1] and
                            // VIEW_DATA[2] at the same index. In pCi mode all three radon values
                            // are converted with unit 0 passed explicitly. In Bq mode the stored
                            // integer Bq values are written unconverted.
                            if (nStruct.cConf.IsSuperUser == true)
                            {
                                if (inDat.Unit == 0)
                                {
                                    line = String.Format("{0}\t{1:0.00}\t{2}\t{3}\t{4}\t{5}\t{6}",
                                    (x + 1), nUtil.cUtil.RADON_Result_View_from_pCi(true, 0, inDat.pCi[x]), inDat.Temp[x], inDat.Humi[x], inDat.Baro[x],
                                    nUtil.cUtil.RADON_Result_View_from_pCi(true, 0, nStruct.cMeas.VIEW_DATA[1].pCi[x]), nUtil.cUtil.RADON_Result_View_from_pCi(true, 0, nStruct.cMeas.VIEW_DATA[2].pCi[x]));
                                }
                                else
                                {
                                    line = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}",
                                    (x + 1), inDat.Bq[x], inDat.Temp[x], inDat.Humi[x], inDat.Baro[x],
                                     nStruct.cMeas.VIEW_DATA[1].Bq[x],nStruct.cMeas.VIEW_DATA[2].Bq[x]);
                                }
                            }
                            else
                            {
                                if (inDat.Unit == 0)
                                {
                                    line = String.Format("{0}\t{1:0.00}\t{2}\t{3}\t{4}",
                                    (x + 1), nUtil.cUtil.RADON_Result_View_from_pCi(true, 0, inDat.pCi[x]), inDat.Temp[x], inDat.Humi[x], inDat.Baro[x]);
                                }
                                else
                                {
                                    line = String.Format("{0}\t{1}\t{2}\t{3}\t{4}",
                                     (x + 1), inDat.Bq[x], inDat.Temp[x], inDat.Humi[x], inDat.Baro[x]);
                                }
                            }
                            RStream.WriteLine(line);
                        }
                        break;
                }

       
            }
            finally
            {
                // Closing in finally releases the file even when building a row throws, for
                // example on an index past the array ends.
                RStream.Close();
            }
        }

        /// <summary>
        /// Always sets fName. If the marker line differs, it returns a buffer with nothing else
        /// filled and DataNo 0. Any exception, such as a missing line, a date that DateTime
        /// rejects, a short SN field or more than 1440 rows, is caught, and the buffer is returned
        /// with whatever was read up to that point. As a side effect it overwrites the global
        /// FRD400_TYPE and Duration_Flag.
        /// </summary>
        public static nStruct.__LogData Log_File_Read_for_Viewer(String inFile)
        {
            nStruct.__LogData sBuf = new nStruct.__LogData();
            
            sBuf.fName = inFile;
            int t_year;
            int t_month;
            int t_day;
            int t_hour;
            int t_minute;
            int t_second;
            string mText = "";
            StreamReader RStream = null;
            try
            {

                RStream = new StreamReader(inFile);
                string line = RStream.ReadLine();
                if (line != "BRASAVAN RADON DATA FILE")
                {
                    RStream.Close();
                    return sBuf;
                }

                line = RStream.ReadLine();
                sBuf.INFOR.ModelName = nUtil.cUtil.String_Convert_to_mString(1, '\t', line);
                string[] txt = nUtil.cUtil.char_split('\t', line);
                string msTmp1 = "";
                // A model line with exactly three tab fields carries the type. With two fields
                // msTmp1 stays empty and the type becomes 0. The switch has no default, so an
                // unknown third field leaves FRD400_TYPE at its previous value.
                if (txt.Length == 3)
                {
                    msTmp1 = nUtil.cUtil.String_Convert_to_mString(2, '\t', line);
                }
                switch (msTmp1)
                {
                    case "":
                        nStruct.cConf.Para.FRD400_TYPE = 0;
                        break;
                    case "V1":
                        nStruct.cConf.Para.FRD400_TYPE = 0;
                        break;
                    case "A":
                        nStruct.cConf.Para.FRD400_TYPE = 1;
                        break;
                    case "V2":
                        nStruct.cConf.Para.FRD400_TYPE = 2;
                        break;
                }
                line = RStream.ReadLine();
                mText = nUtil.cUtil.String_Convert_to_mString(1, '\t', line);
                // An SN already containing a model prefix, or written as one field (types 1 and 2),
                // is taken as it is. Otherwise it is built from the prefix plus characters from both
                // SN fields, and a field shorter than 8 or 6 characters ends the read through the
                // catch.
                if (mText.Contains("F4N") || mText.Contains("F4S") || mText.Contains("F8N") || nStruct.cConf.Para.FRD400_TYPE != 0)
                {
                    sBuf.INFOR.SN_View = mText;
                }
                else
                {
                    sBuf.INFOR.SN_DT = nUtil.cUtil.String_Convert_to_mString(1, '\t', line);
                    sBuf.INFOR.SN_No = nUtil.cUtil.String_Convert_to_mString(2, '\t', line);
                    if (sBuf.INFOR.ModelName == "FRD400")
                    {
                        sBuf.INFOR.SN_View = "F4N";
                    }
                    if (sBuf.INFOR.ModelName == "FRS400")
                    {
                        sBuf.INFOR.SN_View = "F4S";
                    }
                    if (sBuf.INFOR.ModelName == "FRD800")
                    {
                        sBuf.INFOR.SN_View = "F8N";
                    }
                    // Characters at indices 2 to 7 of SN_DT (six) and 2 to 5 of SN_No (four) are
                    // appended after the prefix, so a full SN_View is the three-letter prefix plus
                    // ten characters.
                    char[] tmp0 = sBuf.INFOR.SN_DT.ToCharArray();
                    char[] tmp1 = sBuf.INFOR.SN_No.ToCharArray();
                    for (int x = 2; x < 8; x++)
                    {
                        sBuf.INFOR.SN_View += tmp0[x].ToString();
                    }
                    for (int x = 2; x < 6; x++)
                    {
                        sBuf.INFOR.SN_View += tmp1[x].ToString();
                    }
                }

                // The second field is split at the space into date and time. The date is split on
                // '.' into year, month and day, and the time on ':' into hour, minute and second.
                // Numbers outside DateTime's ranges make the constructor throw into the catch.
                line = RStream.ReadLine();
                string sText = nUtil.cUtil.String_Convert_to_mString(1, '\t', line);
                string sSub = nUtil.cUtil.String_Convert_to_mString(0, ' ', sText);
                t_year = nUtil.cUtil.String_Convert_to_mInteger(0, '.', sSub);
                t_month = nUtil.cUtil.String_Convert_to_mInteger(1, '.', sSub);
                t_day = nUtil.cUtil.String_Convert_to_mInteger(2, '.', sSub);
                string ssSub = nUtil.cUtil.String_Convert_to_mString(1, ' ', sText);
                t_hour = nUtil.cUtil.String_Convert_to_mInteger(0, ':', ssSub);
                t_minute = nUtil.cUtil.String_Convert_to_mInteger(1, ':', ssSub);
                t_second = nUtil.cUtil.String_Convert_to_mInteger(2, ':', ssSub);
                DateTime time = new DateTime(t_year, t_month, t_day, t_hour, t_minute, t_second);
                sBuf.S_TIME = time;

                // The last time is parsed the same way. For FRD1600 files this is the derived
                // value the writer computed, not a stored device time.
                line = RStream.ReadLine();
                string eText = nUtil.cUtil.String_Convert_to_mString(1, '\t', line);
                string esSub = nUtil.cUtil.String_Convert_to_mString(0, ' ', eText);
                t_year = nUtil.cUtil.String_Convert_to_mInteger(0, '.', esSub);
                t_month = nUtil.cUtil.String_Convert_to_mInteger(1, '.', esSub);
                t_day = nUtil.cUtil.String_Convert_to_mInteger(2, '.', esSub);
                string essSub = nUtil.cUtil.String_Convert_to_mString(1, ' ', eText);
                t_hour = nUtil.cUtil.String_Convert_to_mInteger(0, ':', essSub);
                t_minute = nUtil.cUtil.String_Convert_to_mInteger(1, ':', essSub);
                t_second = nUtil.cUtil.String_Convert_to_mInteger(2, ':', essSub);
                DateTime eTime = new DateTime(t_year, t_month, t_day, t_hour, t_minute, t_second);
                sBuf.N_TIME = eTime;


                string sUnit = nUtil.cUtil.String_Convert_to_mString(1, '\t', RStream.ReadLine());
                if (sUnit == "pCi/L")
                {
                    sBuf.Unit = 0;
                }
                else
                {
                    sBuf.Unit = 1;
                }

                // For FRD1600, "60" gives Avg_Step 3 and anything else gives 0. For other models,
                // "60" gives 0 and anything else gives 1. Duration_Flag is true exactly when the
                // field is "60".
                line = RStream.ReadLine();
                if (sBuf.INFOR.ModelName == "FRD1600")
                {
                    if (nUtil.cUtil.String_Convert_to_mString(1, '\t', line) == "60")
                    {
                        sBuf.Avg_Step = 3;
                        nStruct.cConf.Duration_Flag = true;
                    }
                    else
                    {
                        sBuf.Avg_Step = 0;
                        nStruct.cConf.Duration_Flag = false;
                    }
                }
                else
                {
                    if (nUtil.cUtil.String_Convert_to_mString(1, '\t', line) == "60")
                    {
                        nStruct.cConf.Duration_Flag = true;
                        sBuf.Avg_Step = 0;
                    }
                    else
                    {
                        sBuf.Avg_Step = 1;
                        nStruct.cConf.Duration_Flag = false;
                    }
                }

                line = RStream.ReadLine();
                // The count read here drives the row loop. A value above 1440 overruns the arrays,
                // and the catch keeps the rows read before that.
                sBuf.DataNo = nUtil.cUtil.String_Convert_to_mInteger(1, '\t', line);

                for (int x = 0; x < sBuf.DataNo; x++)
                {
                    line = RStream.ReadLine();
                    if (sBuf.Unit == 0)
                    {
                        // In a pCi file, Bq is derived by multiplying by pCi_to_Bq_Factor and
                        // truncating toward zero. In a Bq file, pCi is derived by dividing the
                        // stored Bq by the same factor.
                        sBuf.pCi[x] = nUtil.cUtil.String_Convert_to_mFloat(1, '\t', line);
                        sBuf.Bq[x] = (int)(sBuf.pCi[x] * nStruct.cConf.pCi_to_Bq_Factor);
                    }
                    else
                    {
                        sBuf.Bq[x] = nUtil.cUtil.String_Convert_to_mInteger(1, '\t', line);
                        sBuf.pCi[x] = sBuf.Bq[x] / nStruct.cConf.pCi_to_Bq_Factor;
                    }

                    // Environment columns are read only for types 1 and 2, matching the writer.
                    // For type 0 they keep their default zeros. The two extra superuser columns
                    // are never read back.
                    if (nStruct.cConf.Para.FRD400_TYPE > 0)
                    {
                        sBuf.Temp[x] = nUtil.cUtil.String_Convert_to_mFloat(2, '\t', line);
                        sBuf.Humi[x] = nUtil.cUtil.String_Convert_to_mInteger(3, '\t', line);
                        sBuf.Baro[x] = nUtil.cUtil.String_Convert_to_mUInt16(4, '\t', line);
                    }      
                }
               


                RStream.Close();
                return sBuf;
            }
            catch
            {
                // RStream is null here only when the StreamReader constructor itself threw.
                if (RStream != null) RStream.Close();
                return sBuf;
            }
        }
    }
}
