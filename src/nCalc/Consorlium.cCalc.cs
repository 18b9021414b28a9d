/*
 * Static helpers that work on shared nStruct state: Copy_Log_Data_for_Graphic_View loads one
 * stored log table from cMLOG into the shared cViewLogData, and Copy_Log_Data_for_Graphic_View_Sub
 * then snapshots that shared copy into a new __LogData. The viewer helpers compute peaks, block
 * averages and elapsed-time labels on a __LogData passed by ref. Because the snapshot reads
 * cViewLogData, the load must run first. Samples are taken every 10 minutes, and an averaging step
 * index of 0 to 3 means 10, 20, 30 or 60 minutes.
 */
using System;

namespace nCalc {
    public static class cCalc {
        /// <summary>
        /// Builds a new record from the current cViewLogData, copying only the first DataNo entries
        /// of each series, and takes its unit from the configuration.
        /// </summary>
        public static nStruct.__LogData Copy_Log_Data_for_Graphic_View_Sub() {
            nStruct.__LogData _sub_data = new nStruct.__LogData();

            _sub_data.DataNo = nStruct.cViewLogData.DataNo;
            _sub_data.S_TIME = nStruct.cViewLogData.S_TIME;
            _sub_data.N_TIME = nStruct.cViewLogData.N_TIME;
            _sub_data.INFOR.ModelName = nStruct.cViewLogData.INFOR.ModelName;
            _sub_data.INFOR.SN_DT = nStruct.cViewLogData.INFOR.SN_DT;
            _sub_data.INFOR.SN_No = nStruct.cViewLogData.INFOR.SN_No;
            _sub_data.INFOR.SN_View = nStruct.cViewLogData.INFOR.SN_View;
            _sub_data.Peak_Value_pCi = nStruct.cViewLogData.Peak_Value_pCi;
            _sub_data.Peak_Value_Bq = nStruct.cViewLogData.Peak_Value_Bq;
            for (int i = 0; i < _sub_data.DataNo; i++) {
                _sub_data.pCi[i] = nStruct.cViewLogData.pCi[i];
                _sub_data.Bq[i] = nStruct.cViewLogData.Bq[i];
                _sub_data.Temp[i] = nStruct.cViewLogData.Temp[i];
                _sub_data.Humi[i] = nStruct.cViewLogData.Humi[i];
                _sub_data.Baro[i] = nStruct.cViewLogData.Baro[i];
            }
            // Normalises the unit: 0 stays 0 and any other configured value becomes 1.
            if (nStruct.cConf.Para.Unit == 0) {
                _sub_data.Unit = 0;
            }
            else {
                _sub_data.Unit = 1;
            }
            return _sub_data;
        }

        /// <summary>
        /// Fills cViewLogData from table idx of cMLOG. mode picks the series: 4 is the combined
        /// channels, 6 is module 1 and 7 is module 2. Any other mode, on a type-2 device, leaves
        /// the series as they were while DataNo and the times are still updated.
        /// </summary>
        public static void Copy_Log_Data_for_Graphic_View(int idx, int mode) {
            nStruct.cViewLogData.INFOR.SN_DT = nStruct.cMLOG.INFOR.SN_DT;
            nStruct.cViewLogData.INFOR.SN_No = nStruct.cMLOG.INFOR.SN_No;
            nStruct.cViewLogData.INFOR.SN_View = nStruct.cMLOG.INFOR.SN_View;
            nStruct.cViewLogData.INFOR.ModelName = nStruct.cMLOG.INFOR.ModelName;
            nStruct.cViewLogData.DataNo = nStruct.cMLOG.Table[idx].no;
            nStruct.cViewLogData.X_step = 1.0f; // 10min
            nStruct.cViewLogData.S_TIME = nStruct.cMLOG.Table[idx].S_TIME;
            nStruct.cViewLogData.N_TIME = nStruct.cMLOG.Table[idx].N_TIME;

            // Type-2 devices store Bq, so pCi is derived by dividing by the factor; all other
            // types store pCi, and Bq is derived by multiplying.
            if (nStruct.cConf.Para.FRD400_TYPE == 2)
            {
                switch (mode) { // which side
                    case 4: // Ch1+Ch2
                        nStruct.cViewLogData.Peak_Value_pCi = nStruct.cMLOG.Table[idx].Peak_Bq / nStruct.cConf.pCi_to_Bq_Factor;
                        nStruct.cViewLogData.Peak_Value_Bq = nStruct.cMLOG.Table[idx].Peak_Bq;
                        for (int i = 0; i < nStruct.cViewLogData.DataNo; i++) {
                            nStruct.cViewLogData.pCi[i] = nStruct.cMLOG.Table[idx].Bq[i] / nStruct.cConf.pCi_to_Bq_Factor;
                            nStruct.cViewLogData.Bq[i] = nStruct.cMLOG.Table[idx].Bq[i];
                            nStruct.cViewLogData.Temp[i] = nStruct.cMLOG.Table[idx].Temp[i];
                            nStruct.cViewLogData.Humi[i] = nStruct.cMLOG.Table[idx].Humi[i];
                            nStruct.cViewLogData.Baro[i] = nStruct.cMLOG.Table[idx].Baro[i];
                        }
                        break;
                    case 6: // Ch1
                        // Adds a module suffix to the view serial so the label shows which module
                        // is plotted. In modes 6 and 7 the peak fields keep whatever values
                        // cViewLogData already held.
                        nStruct.cViewLogData.INFOR.SN_View += "_Mod1";
                        for (int i = 0; i < nStruct.cViewLogData.DataNo; i++) {
                            nStruct.cViewLogData.pCi[i] = nStruct.cMLOG.Table[idx].Mod1_Bq[i] / nStruct.cConf.pCi_to_Bq_Factor;
                            nStruct.cViewLogData.Bq[i] = nStruct.cMLOG.Table[idx].Mod1_Bq[i];
                            nStruct.cViewLogData.Temp[i] = nStruct.cMLOG.Table[idx].Temp[i];
                            nStruct.cViewLogData.Humi[i] = nStruct.cMLOG.Table[idx].Humi[i];
                            nStruct.cViewLogData.Baro[i] = nStruct.cMLOG.Table[idx].Baro[i];
                        }
                        break;
                    case 7: // Ch2
                        nStruct.cViewLogData.INFOR.SN_View += "_Mod2";
                        for (int i = 0; i < nStruct.cViewLogData.DataNo; i++) {
                            nStruct.cViewLogData.pCi[i] = nStruct.cMLOG.Table[idx].Mod2_Bq[i] / nStruct.cConf.pCi_to_Bq_Factor;
                            nStruct.cViewLogData.Bq[i] = nStruct.cMLOG.Table[idx].Mod2_Bq[i];
                            nStruct.cViewLogData.Temp[i] = nStruct.cMLOG.Table[idx].Temp[i];
                            nStruct.cViewLogData.Humi[i] = nStruct.cMLOG.Table[idx].Humi[i];
                            nStruct.cViewLogData.Baro[i] = nStruct.cMLOG.Table[idx].Baro[i];
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                nStruct.cViewLogData.Peak_Value_pCi = nStruct.cMLOG.Table[idx].Peak_pCi;
                // The int cast truncates toward zero. For example, with a factor of 10, a stored
                // 2.55 pCi gives 25 Bq rather than 25.5.
                nStruct.cViewLogData.Peak_Value_Bq = (int)(nStruct.cViewLogData.Peak_Value_pCi * nStruct.cConf.pCi_to_Bq_Factor);
                for (int i = 0; i < nStruct.cViewLogData.DataNo; i++) {
                    nStruct.cViewLogData.pCi[i] = nStruct.cMLOG.Table[idx].pCi[i];
                    nStruct.cViewLogData.Bq[i] = (int)(nStruct.cViewLogData.pCi[i] * nStruct.cConf.pCi_to_Bq_Factor);
                    nStruct.cViewLogData.Temp[i] = nStruct.cMLOG.Table[idx].Temp[i];
                    nStruct.cViewLogData.Humi[i] = nStruct.cMLOG.Table[idx].Humi[i];
                    nStruct.cViewLogData.Baro[i] = nStruct.cMLOG.Table[idx].Baro[i];
                }
            }

            // Only the exact model string "FRD1600" clears Duration_Flag; every other model sets
            // it.
            if (nStruct.cViewLogData.INFOR.ModelName == "FRD1600") {
                nStruct.cConf.Duration_Flag = false;
            }
            else {
                nStruct.cConf.Duration_Flag = true;
            }
        }

        /// <summary>
        /// Maps an averaging step index to minutes: 0 gives 10, 1 gives 20, 2 gives 30 and 3 gives
        /// 60. Any other index returns 0.
        /// </summary>
        public static int Find_Average_Time(int step) {
            int avg_time = 0;

            switch (step) {
                case 0:
                    avg_time = 10;
                    break;
                case 1:
                    avg_time = 20;
                    break;
                case 2:
                    avg_time = 30;
                    break;
                case 3:
                    avg_time = 60;
                    break;
            }
            return avg_time;
        }

        /// <summary>
        /// Linear scan for the table with the earliest start time, compared as float-converted date
        /// values. The far-future start value lets any real time replace it. Strict less-than keeps
        /// the first of equal times, and with no tables the result is 0.
        /// </summary>
        public static int Find_Oldest_Table() {
            int Idx = 0; // return value
            float s_time = 0.0f;
            float oldest_time = nUtil.cUtil.DateTime_Convert_to_Float(new DateTime(2200, 12, 31, 0, 0, 0));
            for (int i = 0; i < nStruct.cMLOG.Table_no; i++) {
                s_time = nUtil.cUtil.DateTime_Convert_to_Float(nStruct.cMLOG.Table[i].S_TIME);
                if (s_time < oldest_time) {
                    oldest_time = s_time;
                    Idx = i;
                }
            }
            return Idx;
        }

        /// <summary>
        /// Takes running maxima that start at 0, so a series with only negative values, or with
        /// DataNo 0, reports a peak of 0.
        /// </summary>
        public static void Find_Peak_Value_from_File_for_Viewer(ref nStruct.__LogData inDat) {
            float _pCi = 0.0f;
            float _Bq = 0.0f;
            for (int i = 0; i < inDat.DataNo; i++) {
                if (inDat.pCi[i] >= _pCi) {
                    _pCi = inDat.pCi[i];
                }
                if (inDat.Bq[i] >= _Bq) {
                    _Bq = inDat.Bq[i];
                }
            }
            inDat.Peak_Value_pCi = _pCi;
            inDat.Peak_Value_Bq = _Bq;
        }

        /// <summary>
        /// Averages pCi over consecutive blocks of _avg_time samples and writes one point per full
        /// block into the Avg arrays, with Avg_No as the count. A trailing partial block is
        /// dropped. For example, DataNo 7 with step 1 gives blocks 0–1, 2–3 and 4–5 at X 1/3, 2/3
        /// and 1.0; sample 6 is ignored and Avg_No is 3.
        /// </summary>
        public static void pCi_Average_for_Viewer(ref nStruct.__LogData inDat) {
            float _sum = 0.0f;
            int _avg_idx = 0;
            int _avg_time = 0;
            float _step = 0; // average graph step value
            int _avg_idx2;

            int _avg_mode = inDat.Avg_Step;
            switch (_avg_mode) {
                case 0: // 10min 
                    _avg_time = 1; _step = 1.0f / 6.0f;
                    break;
                case 1: // 20min
                    _avg_time = 2; _step = 2.0f / 6.0f;
                    break;
                case 2: // 30min
                    _avg_time = 3; _step = 3.0f / 6.0f;
                    break;
                case 3: // 60min
                    _avg_time = 6; _step = 6.0f / 6.0f;
                    break;
            }

            _avg_idx = 0;
            _avg_idx2 = 0;

            inDat.Avg_No = 0;
            for (int i = 0; i < inDat.DataNo; i++) {
                _sum += inDat.pCi[i];
                _avg_idx2 += 1;
                if (_avg_idx2 >= _avg_time) {
                    // With six samples per hour, _step is the block length in hours, so point k
                    // sits at (k+1)·_step hours.
                    inDat.Avg_X[_avg_idx] = _step * (_avg_idx + 1);
                    inDat.Avg_pCi[_avg_idx] = (_sum / _avg_idx2);
                    // Bq is derived from the averaged pCi and kept as a float, without the int
                    // truncation used when loading.
                    inDat.Avg_Bq[_avg_idx] = (inDat.Avg_pCi[_avg_idx] * nStruct.cConf.pCi_to_Bq_Factor);
                    _avg_idx2 = 0;
                    _sum = 0;
                    _avg_idx += 1;
                    inDat.Avg_No = _avg_idx;
                }
            }
        }

        /// <summary>
        /// Turns a sample count at the given step into an elapsed-time label such as "1d 1h ". Zero
        /// parts are left out, so a count of 0 or an unknown step returns an empty string.
        /// </summary>
        public static string Find_Day_from_DataNo_for_Viewer(int step, int no) {
            int day, hour;
            int min;
            string s;

            day = hour = min = 0; s = "";

            switch (step) {
                case 0: // 10min
                    // 144 ten-minute samples make a day. For example, no 150 gives day 1 with a
                    // remainder of 6, which is hour 1 and minute 0, producing "1d 1h ".
                    day = no / 144;        // day
                    int _hour_div10 = no % 144;
                    hour = _hour_div10 / 6;  // hour
                    min = (_hour_div10 % 6) * 10;   // min
                    break;
                case 1: // 20min
                    day = no / 72;
                    int _hour_div20 = no % 72;
                    hour = _hour_div20 / 3;
                    min = (_hour_div20 % 3) * 20;
                    break;
                case 2: // 30min
                    day = no / 48;
                    int _hour_div30 = no % 48;
                    hour = _hour_div30 / 2;
                    min = (_hour_div30 % 2) * 30;
                    break;
                case 3: // 60min
                    day = no / 24;
                    hour = no % 24;
                    break;
            }
            // Each part adds a trailing space except minutes, so labels without minutes end in a
            // space.
            if (day != 0) s += day + "d ";
            if (hour != 0) s += hour + "h ";
            if (min != 0) s += min + "m";

            return s;
        }
    }
}
