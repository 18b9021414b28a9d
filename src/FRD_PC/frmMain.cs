/*
 * Connects to a radon detector over a serial port, reads its identity and settings into the shared
 * static nStruct classes, lists its stored log tables in the grid, and downloads a chosen log,
 * saves it to a file and shows it as text. Every device exchange goes through RS232_Request, which
 * sends one command through cRS232 and then polls the port in RS232_Receive until a reply frame of
 * the same command arrives. The RxData helpers read fields from that reply in cRS232.CMD_RxBuf,
 * where the data begins at index 3. Log reads must go in order: LOG_INFOR_Query sets Table_no,
 * LOG_TABLE_Query fills Table[idx] with its sample count, and only then can LOG_DATA_Query
 * download that table.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using nRS232;

namespace FRD_PC
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registry_Read has to run first, because the port name and model index shown in the
        /// controls come from cConf. Model is an index into cbModel's two items, and a value
        /// outside 0..1 makes the SelectedIndex setter throw ArgumentOutOfRangeException.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            nReg.cReg.Registry_Read();
            txtPortName.Text = nStruct.cConf.COM_PORT_NAME;
            cbModel.SelectedIndex = nStruct.cConf.Model;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The button toggles: if the port is already open, this click closes it and nothing
            // else happens.
            if (cRS232.msc.IsOpen)
            {
                cRS232.Set_RS232(false, nStruct.cConf.COM_PORT_NAME);
                btnConnect.Text = "Connect";
                labStatus.Text = "Disconnected";
                return;
            }
            // Model and port name are taken from the controls only here, and they reach the
            // registry only after the port has opened, so a port name that fails is not stored.
            nStruct.cConf.Model = cbModel.SelectedIndex;
            nStruct.cConf.COM_PORT_NAME = txtPortName.Text;
            if (cRS232.Set_RS232(true, nStruct.cConf.COM_PORT_NAME) == false)
            {
                labStatus.Text = "Port " + nStruct.cConf.COM_PORT_NAME + " did not open";
                return;
            }
            nReg.cReg.Registry_Write();
            btnConnect.Text = "Disconnect";
            // Each query that gets no reply returns without a change, so the status line then
            // shows whatever INFOR held before.
            RS232Command_Version_Query();
            RS232Command_Parameter_Query();
            RS232Command_Correct_Factor_Query();
            labStatus.Text = "Connected: " + nStruct.cConf.Para.INFOR.ModelName + " " + nStruct.cConf.Para.INFOR.SN_View + " FW " + nStruct.cConf.Para.INFOR.FW_Ver;
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            new frmSetup().Show(this);
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            new frmAbout().Show(this);
        }

        private void btnLogTable_Click(object sender, EventArgs e)
        {
            Log_Table_Update();
        }

        /// <summary>
        /// Reads the device's log table (0xE0, then 0xE1 for each table) into cMLOG and shows it in
        /// the grid.
        /// </summary>
        private void Log_Table_Update()
        {
            // Without a reply to 0xE0 the grid keeps its old contents; Table_no from that reply
            // decides how many tables are queried next.
            if (RS232Command_LOG_INFOR_Query() == false) return;
            for (int i = 0; i < nStruct.cMLOG.Table_no; i++)
            {
                RS232Command_LOG_TABLE_Query(i);
            }
            nGrid.cGrid.Grid_Init_Update(gridLog);
        }

        /// <summary>
        /// Delete (column 5) deletes the table. View (4), Mod1 (6), Mod2 (7) and All (8), the
        /// columns that CMD_MODE names, download the log, save it as a log file in the current
        /// folder and show it in the viewer.
        /// </summary>
        private void gridLog_PushButtonClick(object sender, GridCellPushButtonClickEventArgs e)
        {
            // Grid row 1 stands for table 0.
            int idx = e.RowIndex - 1;
            // After a delete the whole table list is read again, so the grid shows the device's
            // new state.
            if (e.ColIndex == 5)
            {
                RS232Command_LOG_TABLE_Delete(idx);
                Log_Table_Update();
                return;
            }
            // This fills cMLOG.Table[idx] with samples, which the copy steps below read.
            RS232Command_LOG_DATA_Query(idx);
            // The Mod1 and Mod2 views are rebuilt only for a super user on FRD400_TYPE 2.
            // Otherwise VIEW_DATA[1] and [2] keep what they held before, and that is what the
            // Mod1, Mod2 and All columns then show.
            if (nStruct.cConf.IsSuperUser && nStruct.cConf.Para.FRD400_TYPE == 2)
            {
                nCalc.cCalc.Copy_Log_Data_for_Graphic_View(idx, cRS232.CMD_MODE.Mod1);
                nStruct.cMeas.VIEW_DATA[1] = nCalc.cCalc.Copy_Log_Data_for_Graphic_View_Sub();
                nCalc.cCalc.Copy_Log_Data_for_Graphic_View(idx, cRS232.CMD_MODE.Mod2);
                nStruct.cMeas.VIEW_DATA[2] = nCalc.cCalc.Copy_Log_Data_for_Graphic_View_Sub();
            }
            // Each mode's result goes into its own slot: 0 Base, 1 Mod1, 2 Mod2.
            nCalc.cCalc.Copy_Log_Data_for_Graphic_View(idx, cRS232.CMD_MODE.Base);
            nStruct.cMeas.VIEW_DATA[0] = nCalc.cCalc.Copy_Log_Data_for_Graphic_View_Sub();
            // Only the Base data is written to the file, and the file name is made from that same
            // data.
            nFile.cFile.Log_File_Write(nUtil.cUtil.Making_Log_File_Name(nStruct.cMeas.VIEW_DATA[0]), nStruct.cMeas.VIEW_DATA[0]);
            // The case labels are CMD_MODE constants, so they are the grid column numbers. A click
            // in any other column still downloads and saves the log but changes no view.
            switch (e.ColIndex)
            {
                case cRS232.CMD_MODE.Base:
                    Log_Viewer_Show(nStruct.cMeas.VIEW_DATA[0]);
                    break;
                case cRS232.CMD_MODE.Mod1:
                    Log_Viewer_Show(nStruct.cMeas.VIEW_DATA[1]);
                    break;
                case cRS232.CMD_MODE.Mod2:
                    Log_Viewer_Show(nStruct.cMeas.VIEW_DATA[2]);
                    break;
                case cRS232.CMD_MODE.All:
                    Log_Viewer_Show(nStruct.cMeas.VIEW_DATA[0], nStruct.cMeas.VIEW_DATA[1], nStruct.cMeas.VIEW_DATA[2]);
                    break;
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            if (openLogFile.ShowDialog(this) == DialogResult.OK)
            {
                Log_File_Open(openLogFile.FileName);
            }
        }

        public void Log_File_Open(string inFile)
        {
            Log_Viewer_Show(nFile.cFile.Log_File_Read_for_Viewer(inFile));
        }

        /// <summary>
        /// The viewer, for a device log and a file alike: model and SN, start and last time, the
        /// data count with its length, the peak, then one line per average point. Samples of logs
        /// with Duration_Flag set are 60 minutes apart, so the step is 3 (60 min) and Avg_X, which
        /// counts 10 minute samples in hours, is taken six times.
        /// </summary>
        private void Log_Viewer_Show(params nStruct.__LogData[] inDat)
        {
            // Step and scale come from the global cConf.Duration_Flag, not from the log itself.
            // For example, Avg_X 1.5 prints as "1.5 h" when the flag is off and as "9 h" when it
            // is on.
            int step = nStruct.cConf.Duration_Flag ? 3 : 0;
            float x_scale = nStruct.cConf.Duration_Flag ? 6.0f : 1.0f;
            StringBuilder str = new StringBuilder();
            for (int x = 0; x < inDat.Length; x++)
            {
                // Peak and averages are written into inDat[x] by ref before d is read from it, so
                // these two calls must stay above that line.
                nCalc.cCalc.Find_Peak_Value_from_File_for_Viewer(ref inDat[x]);
                nCalc.cCalc.pCi_Average_for_Viewer(ref inDat[x]);
                nStruct.__LogData d = inDat[x];
                // Unit 0 means pCi/L; any other value is shown as Bq/m3.
                string unit = d.Unit == 0 ? " pCi/L" : " Bq/m3";
                str.AppendLine(d.INFOR.ModelName + "  " + d.INFOR.SN_View);
                str.AppendLine("Start : " + nUtil.cUtil.DateTime_to_String_for_FileNameLabel(d.S_TIME));
                str.AppendLine("Last : " + nUtil.cUtil.DateTime_to_String_for_FileNameLabel(d.N_TIME));
                str.AppendLine("Data No : " + d.DataNo + " (" + nCalc.cCalc.Find_Day_from_DataNo_for_Viewer(step, d.DataNo).Trim() + ")");
                str.AppendLine("Peak : " + nUtil.cUtil.RADON_Result_View_from_pCi(true, d.Unit, d.Peak_Value_pCi) + unit);
                for (int i = 0; i < d.Avg_No; i++)
                {
                    // The {0:0.##} format keeps at most two decimals of the hour value.
                    str.AppendLine(string.Format("{0:0.##} h\t", d.Avg_X[i] * x_scale) + nUtil.cUtil.RADON_Result_View_from_pCi(true, d.Unit, d.Avg_pCi[i]) + unit);
                }
                str.AppendLine();
            }
            txtViewer.Text = str.ToString();
        }

        #region RS232
        /// <summary>
        /// Mono's SerialPort raises no DataReceived event, so the reply is polled for about one
        /// second: the bytes waiting on the port go into cRS232.BUF at Head, wrapping at MaxBuffer,
        /// and CMD_MessageFromDevice takes them from Tail. True when a frame of inCMD came; its data
        /// then stands in CMD_RxBuf from index 3 on.
        /// </summary>
        private bool RS232_Receive(byte inCMD)
        {
            // The deadline is fixed once, so the whole wait, over all polls, lasts about one
            // second.
            DateTime limit = DateTime.Now.AddMilliseconds(1000);
            byte[] aBuf = new byte[0x1000];
            while (cRS232.msc.IsOpen && DateTime.Now < limit)
            {
                // The count is capped at the scratch buffer's size, and Read may still return
                // fewer bytes than asked.
                int n = Math.Min(cRS232.msc.BytesToRead, aBuf.Length);
                if (n > 0) n = cRS232.msc.Read(aBuf, 0, n);
                for (int i = 0; i < n; i++)
                {
                    // When Head reaches MaxBuffer it wraps to 0.
                    cRS232.BUF[cRS232.Head++] = aBuf[i];
                    cRS232.Head %= cRS232.MaxBuffer;
                }
                // Nothing else in this loop moves Tail, so the loop ends only because
                // CMD_MessageFromDevice consumes bytes. A complete frame of a different command is
                // passed over, and the search goes on.
                while (cRS232.Tail != cRS232.Head)
                {
                    if (cRS232.CMD_MessageFromDevice() && cRS232.CMD_RxBuf[1] == inCMD)
                    {
                        return true;
                    }
                }
                System.Threading.Thread.Sleep(5);
            }
            // A closed port or a timeout gives false, and CMD_RxBuf then holds no new reply.
            return false;
        }

        /// <summary>
        /// Sends inCMD with its data and waits for the reply with the same command.
        /// </summary>
        private bool RS232_Request(byte inCMD, params byte[] inBuf)
        {
            // With no data bytes, the overload that takes only the command is used.
            if (inBuf.Length == 0)
            {
                cRS232.RS232Command(inCMD);
            }
            else
            {
                cRS232.RS232Command(inCMD, inBuf.Length, inBuf);
            }
            // The reply sits in the shared CMD_RxBuf until the next receive, so callers read it
            // right after this returns.
            return RS232_Receive(inCMD);
        }

        /// <summary>
        /// The index counts from the start of the data, so RxData_UInt16(6) reads CMD_RxBuf[9] and
        /// [10].
        /// </summary>
        private static ushort RxData_UInt16(int index)
        {
            return nUtil.cUtil.Dual_Byte_To_UInt16(cRS232.CMD_RxBuf[3 + index], cRS232.CMD_RxBuf[4 + index]);
        }

        private static uint RxData_UInt32(int index)
        {
            // The UInt16 at index is the upper half and the one at index + 2 the lower half, four
            // data bytes in all.
            return ((uint)RxData_UInt16(index) << 16) | RxData_UInt16(index + 2);
        }

        private static DateTime RxData_DateTime(int index)
        {
            // These are six consecutive data bytes in the order year, month, day, hour, minute,
            // second.
            nStruct.__CLOCK clock = new nStruct.__CLOCK();
            clock.Year = cRS232.CMD_RxBuf[3 + index];
            clock.Mon = cRS232.CMD_RxBuf[4 + index];
            clock.Day = cRS232.CMD_RxBuf[5 + index];
            clock.Hour = cRS232.CMD_RxBuf[6 + index];
            clock.Min = cRS232.CMD_RxBuf[7 + index];
            clock.Sec = cRS232.CMD_RxBuf[8 + index];
            return nUtil.cUtil.DateTime_Convert_from_CLOCK(clock);
        }

        public void RS232Command_Version_Query()
        {
            if (RS232_Request(cRS232.CMD.cmd_VERSION_QUERY) == false) return;
            // CMD_RxBuf[2] is the data length. The text must split at tabs into at least five
            // fields, or the assignments below throw IndexOutOfRangeException.
            string[] txt = nUtil.cUtil.char_split('\t', Encoding.ASCII.GetString(cRS232.CMD_RxBuf, 3, cRS232.CMD_RxBuf[2]));
            // The assignments reach both objects because _INFOR is a class; setting fields of a
            // struct foreach variable would not compile.
            foreach (nStruct._INFOR infor in new nStruct._INFOR[] { nStruct.cConf.Para.INFOR, nStruct.cMLOG.INFOR })
            {
                infor.ModelName = txt[0];
                infor.FW_Ver = txt[1];
                infor.SN_DT = txt[2];
                infor.SN_No = txt[3];
                infor.SN_View = txt[4];
            }
        }

        public void RS232Command_Parameter_Query()
        {
            if (RS232_Request(cRS232.CMD.cmd_Parameter_Query) == false) return;
            byte[] d = cRS232.CMD_RxBuf;
            // Data layout: type, unit, buzzer, midterm step, average step and warn enable take one
            // byte each (data 0 to 5). Warn level in Bq is at data 6 and 7, warn level in pCi x100
            // at 8 and 9, and log on/off at data 10, which is CMD_RxBuf[13].
            nStruct.cConf.Para.FRD400_TYPE = d[3];
            nStruct.cConf.Para.Unit = d[4];
            nStruct.cConf.Para.BUZZER = d[5] != 0;
            nStruct.cConf.Para.MIDTERM_STEP = d[6];
            nStruct.cConf.Para.AVG_STEP = d[7];
            nStruct.cConf.Para.WARN_ENABLE = d[8] != 0;
            nStruct.cConf.Para.WARN_LEVEL_Bq = RxData_UInt16(6);
            // For example, a raw value of 400 gives 4.0 pCi/L.
            nStruct.cConf.Para.WARN_LEVEL_pCi = RxData_UInt16(8) / 100.0f;
            nStruct.cMLOG.OnOff = d[13] != 0;
        }

        public void RS232Command_ParameterSetup()
        {
            nStruct._Para p = nStruct.cConf.Para;
            // The payload is the query's layout without the type byte, ten bytes, with each 16-bit
            // value sent high byte first. For example, 4.0 pCi/L becomes 400 and is sent as 0x01,
            // 0x90. Whether a reply came is not checked.
            ushort pCi = (ushort)Math.Round(p.WARN_LEVEL_pCi * 100);
            RS232_Request(cRS232.CMD.cmd_Parameter_Setup, p.Unit, (byte)(p.BUZZER ? 1 : 0), p.MIDTERM_STEP, (byte)p.AVG_STEP, (byte)(p.WARN_ENABLE ? 1 : 0),
                (byte)(p.WARN_LEVEL_Bq >> 8), (byte)p.WARN_LEVEL_Bq, (byte)(pCi >> 8), (byte)pCi, (byte)(nStruct.cMLOG.OnOff ? 1 : 0));
        }

        public void RS232Command_Correct_Factor_Set()
        {
            // For example, a factor of 1.0 is sent as 100, that is 0x00, 0x64.
            ushort factor = (ushort)Math.Round(nStruct.cConf.Para.Correct_Factor * 100);
            RS232_Request(cRS232.CMD.cmd_BLE_CORRECT_FACTOR_SET, (byte)(factor >> 8), (byte)factor);
        }

        public void RS232Command_Correct_Factor_Query()
        {
            if (RS232_Request(cRS232.CMD.cmd_BLE_CORRECT_FACTOR_QUERY) == false) return;
            nStruct.cConf.Para.Correct_Factor = RxData_UInt16(0) / 100.0f;
        }

        public void RS232Command_LOG_ONOFF(bool inOnOff)
        {
            RS232_Request(cRS232.CMD.cmd_LOG_ONOFF, (byte)(inOnOff ? 1 : 0));
        }

        public void RS232Command_Protect_Mode_Set(int inMode)
        {
            RS232_Request(cRS232.CMD.cmdE_PROTECT_MODE_SET, (byte)inMode);
        }

        /// <summary>
        /// Stores CH_No and each channel's protection in cMeas.MOD; false when no reply came.
        /// </summary>
        public bool RS232Command_Protect_Query()
        {
            if (RS232_Request(cRS232.CMD.cmdE_PROTECT_QUERY) == false) return false;
            // Data byte 0 is the channel count. Each channel then takes 10 bytes starting at data
            // index 1 + 10*ch: status, mode, a 4-byte PROTECT_COUNT at +2 and a 4-byte
            // OPERATION_COUNT at +6. Channel 1 therefore starts at data index 11.
            nStruct.cMeas.CH_No = cRS232.CMD_RxBuf[3];
            for (int ch = 0; ch < nStruct.cMeas.CH_No; ch++)
            {
                int i = 1 + 10 * ch;
                // Module entries are created on first use and updated in place after that.
                if (nStruct.cMeas.MOD[ch] == null) nStruct.cMeas.MOD[ch] = new nStruct.__MODULE();
                nStruct.cMeas.MOD[ch].PROTECT.NOW_CHECK_STATUS = cRS232.CMD_RxBuf[3 + i];
                nStruct.cMeas.MOD[ch].PROTECT.MODE = cRS232.CMD_RxBuf[4 + i];
                nStruct.cMeas.MOD[ch].PROTECT.PROTECT_COUNT = RxData_UInt32(i + 2);
                nStruct.cMeas.MOD[ch].PROTECT.OPERATION_COUNT = RxData_UInt32(i + 6);
            }
            return true;
        }

        public void RS232Command_Protect_System_Clear()
        {
            RS232_Request(cRS232.CMD.cmdE_PROTECT_Data_CLEAR);
        }

        public bool RS232Command_LOG_INFOR_Query()
        {
            if (RS232_Request(cRS232.CMD.cmd_LOG_INFOR_QUERY) == false) return false;
            // The first data byte is the table count and the second is NowIndex.
            nStruct.cMLOG.Table_no = cRS232.CMD_RxBuf[3];
            nStruct.cMLOG.NowIndex = cRS232.CMD_RxBuf[4];
            return true;
        }

        public void RS232Command_LOG_TABLE_Query(int idx)
        {
            if (RS232_Request(cRS232.CMD.cmd_LOG_TABLE_QUERY, (byte)idx) == false) return;
            // Data layout, 19 bytes: IsSaved (0), S_TIME (1 to 6), N_TIME (7 to 12), no (13 and
            // 14), Peak_Bq (15 and 16), Peak_pCi x100 (17 and 18).
            if (nStruct.cMLOG.Table[idx] == null) nStruct.cMLOG.Table[idx] = new nStruct.__LogTable();
            nStruct.__LogTable table = nStruct.cMLOG.Table[idx];
            table.IsSaved = cRS232.CMD_RxBuf[3] != 0;
            table.S_TIME = RxData_DateTime(1);
            table.N_TIME = RxData_DateTime(7);
            table.no = RxData_UInt16(13);
            table.Peak_Bq = RxData_UInt16(15);
            table.Peak_pCi = RxData_UInt16(17) / 100.0f;
        }

        /// <summary>
        /// Downloads the table's samples, 25 (10 bytes each) a request. The value is in Bq for
        /// FRD400_TYPE 2, else in pCi/L x100.
        /// </summary>
        public void RS232Command_LOG_DATA_Query(int idx)
        {
            // Table[idx] and its count 'no' must already be set by LOG_TABLE_Query. For example,
            // no = 60 makes three requests, at 0, 25 and 50, and the last reply holds 10 samples,
            // or 100 bytes.
            nStruct.__LogTable table = nStruct.cMLOG.Table[idx];
            for (int first = 0; first < table.no; first += 25)
            {
                // The start index goes out high byte first; 275 is sent as 0x01, 0x13. A request
                // that gets no reply ends the download, and later samples keep their earlier
                // values.
                if (RS232_Request(cRS232.CMD.cmd_LOG_DATA_QUERY, (byte)idx, (byte)(first >> 8), (byte)first) == false) return;
                for (int k = 0; k < cRS232.CMD_RxBuf[2] / 10; k++)
                {
                    int i = 10 * k;
                    // The array that gets filled depends on FRD400_TYPE as it stands at download
                    // time.
                    if (nStruct.cConf.Para.FRD400_TYPE == 2)
                        table.Bq[first + k] = RxData_UInt16(i);
                    else
                        table.pCi[first + k] = RxData_UInt16(i) / 100.0f;
                    table.Mod1_Bq[first + k] = RxData_UInt16(i + 2);
                    table.Mod2_Bq[first + k] = RxData_UInt16(i + 4);
                    // Sample layout: value (0 and 1), Mod1 (2 and 3), Mod2 (4 and 5), Temp (6),
                    // Humi (7), Baro (8 and 9).
                    table.Temp[first + k] = cRS232.CMD_RxBuf[9 + i];
                    table.Humi[first + k] = cRS232.CMD_RxBuf[10 + i];
                    table.Baro[first + k] = RxData_UInt16(i + 8);
                }
            }
        }

        public void RS232Command_LOG_TABLE_Delete(int idx)
        {
            // The reply is not checked, so the caller reloads the table list to see the result.
            RS232_Request(cRS232.CMD.cmd_LOG_TABLE_DELETE, (byte)idx);
        }
        #endregion
    }
}
