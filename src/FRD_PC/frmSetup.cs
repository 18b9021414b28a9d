/*
 * Loads device parameters from the shared nStruct configuration into the controls on Load, writes
 * them back on Save, and sends them to the device through the owning frmMain's RS232 command
 * methods. Every handler that talks to the device casts Owner to frmMain, so the dialog must be
 * shown with a frmMain owner. Super users also get the protection and correction factor groups.
 * The protection toggle, the clear button and the log checkbox send commands at once, not on Save,
 * so Cancel does not undo them.
 */
using System;
using System.Windows.Forms;

namespace FRD_PC
{
    public partial class frmSetup : Form
    {
        public frmSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every close, whether by Cancel, Save or the close box, so the owner reappears
        /// each time.
        /// </summary>
        private void frmSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            (Owner as frmMain).Visible = true;
        }

        private void frmSetup_Load(object sender, EventArgs e)
        {            
            if (nStruct.cConf.Para.Unit == 0)
            {
                rbpCi.Checked = true;
            }
            else
            {
                rbBq.Checked = true;
            }
            // The heights fit the layout: 600 reaches the correction factor group, which ends at
            // 532, and 360 stops just below the Save and Cancel buttons, which end at 282.
            if (nStruct.cConf.IsSuperUser == true)
            {
                groupProtect.Visible = true;
                groupCorrFactor.Visible = true;
                numCorrFactor.Value = (decimal)nStruct.cConf.Para.Correct_Factor;
                this.Height = 600;
            }
            else
            {
                groupProtect.Visible = false;
                groupCorrFactor.Visible = false;
                this.Height = 360;
            }
            // Setting Checked here raises chkLogEnable_CheckedChanged when the stored value is
            // true, so opening the form can itself send a log on/off command.
            chkLogEnable.Checked = nStruct.cMLOG.OnOff;
            chkBeepOnOff.Checked = nStruct.cConf.Para.BUZZER;
            if (nStruct.cConf.Para.MIDTERM_STEP == 0)
            {
                rbLongTerm_1Day.Checked = true;
            }
            else
            {
                rbLongTerm_2Day.Checked = true;
            }
            // AVG_STEP 0 shows as 1 Hour and any other value as 10 Min; Save writes 1 for 10 Min
            // and 0 otherwise, so the setting survives a round trip.
            if (nStruct.cConf.Para.AVG_STEP == 0)
            {
                rbTimeHour.Checked = true; 
            }
            else
            {
                rbTimeMin.Checked = true;
            }
            chkWarnning.Checked = nStruct.cConf.Para.WARN_ENABLE;
            // Only type 2 reads the stored Bq level directly; every other type derives it from the
            // pCi level.
            if (nStruct.cConf.Para.FRD400_TYPE == 2)
            {
                this.numWarnningLevel.Value = Convert.ToDecimal(nStruct.cConf.Para.WARN_LEVEL_Bq);
            }
            else
            {
                // Stored pCi/L level shown in Bq/m3 at 37 per pCi/L, rounded to a whole number:
                // 4.0 pCi/L gives 148. The control's range is 37 to 9999, so a stored level
                // outside 1 to about 270 pCi/L makes the Value setter throw.
                this.numWarnningLevel.Value = (Decimal)(int)Math.Round(nStruct.cConf.Para.WARN_LEVEL_pCi * nStruct.cConf.pCi_to_Bq_Factor);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSaveAndReturn_Click(object sender, EventArgs e)
        {
            if (rbpCi.Checked == true)
            {
                nStruct.cConf.Para.Unit = 0;
            }
            else
            {
                nStruct.cConf.Para.Unit = 1;
            }
            nStruct.cConf.Para.BUZZER = chkBeepOnOff.Checked;
            if (rbLongTerm_1Day.Checked)  nStruct.cConf.Para.MIDTERM_STEP = 0; else  nStruct.cConf.Para.MIDTERM_STEP = 1;
            // On the FRD1600 AVG_STEP is left as it was, whatever the radio buttons show.
            if (nStruct.cConf.Para.INFOR.ModelName != "FRD1600")
            {
                if (rbTimeMin.Checked) nStruct.cConf.Para.AVG_STEP = 1; else nStruct.cConf.Para.AVG_STEP = 0;                
            }
            nStruct.cConf.Para.WARN_ENABLE = chkWarnning.Checked;
            // The level is stored as a whole number, and the pCi level is derived from it, so with
            // a factor of 37 a level of 148 is stored as 4 pCi/L.
            nStruct.cConf.Para.WARN_LEVEL_Bq = Convert.ToUInt16(this.numWarnningLevel.Value);
            nStruct.cConf.Para.WARN_LEVEL_pCi = nStruct.cConf.Para.WARN_LEVEL_Bq / nStruct.cConf.pCi_to_Bq_Factor;

            nStruct.cMLOG.OnOff = chkLogEnable.Checked;
            nStruct.cConf.Para.BUZZER = chkBeepOnOff.Checked;

            frmMain f = (Owner as frmMain);
            // The correction factor is sent before the general parameter setup.
            if (nStruct.cConf.IsSuperUser == true)
            {
                nStruct.cConf.Para.Correct_Factor = (float)numCorrFactor.Value;
                f.RS232Command_Correct_Factor_Set();
            }
            f.RS232Command_ParameterSetup();
            // Reads the parameters back after sending them, then closes the dialog, which brings
            // the main window back.
            f.RS232Command_Parameter_Query();           
            this.Close();
        }

        private void chkProtectSystemClearMode_CheckedChanged(object sender, EventArgs e)
        {
            frmMain f = (Owner as frmMain);
            if (chkProtectSystemClearMode.Checked)
                f.RS232Command_Protect_Mode_Set(1);
            else
                f.RS232Command_Protect_Mode_Set(0); 
        }

        /// <summary>
        /// Clears the label and lets it repaint before the query blocks; when the query fails the
        /// label stays empty.
        /// </summary>
        private void btnProtectQuery_Click(object sender, EventArgs e)
        {
            frmMain f = (Owner as frmMain);
            string str = "";

            labProtectInfor.Text = "";
            Application.DoEvents();
            if (f.RS232Command_Protect_Query() == true)
            {
                // Adds five lines per channel from the MOD entries that the query has just
                // refreshed.
                for (int CH = 0; CH < nStruct.cMeas.CH_No; CH++)
                {
                    if (nStruct.cMeas.MOD[CH].PROTECT.PROTECT_COUNT == 0)
                        str += "STATUS : OK\n";
                    else
                        str += "STATUS : PROTECTED\n";

                    if (nStruct.cMeas.MOD[CH].PROTECT.NOW_CHECK_STATUS == 0)
                        str += "NOW CHECK STATUS : OK\n";
                    else
                        str += "NOW CHECK STATUS : PROTECTED\n";

                    if (nStruct.cMeas.MOD[CH].PROTECT.MODE == 0)
                        str += "MODE : NORMAL\n";
                    else
                        str += "MODE : SYSTEM CLEAR\n";

                    str += "OPERATION COUNT : " + nStruct.cMeas.MOD[CH].PROTECT.OPERATION_COUNT.ToString() + "\n";
                    // Ends with a line break, so with more than one channel the next channel's
                    // status starts on a line of its own.
                    str += "PROTECT COUNT : " + nStruct.cMeas.MOD[CH].PROTECT.PROTECT_COUNT.ToString() + "\n";
                }
            }
            labProtectInfor.Text = str;
        }

        private void btnProtectClear_Click(object sender, EventArgs e)
        {
            frmMain f = (Owner as frmMain);
            f.RS232Command_Protect_System_Clear();
        }

        private void chkLogEnable_CheckedChanged(object sender, EventArgs e)
        {
            frmMain f = (Owner as frmMain);
            // The log command is sent only while OP_STATUS is false; otherwise only Save records
            // the choice in cMLOG.OnOff.
            if (nStruct.cMeas.OP_STATUS == false)
            {
                f.RS232Command_LOG_ONOFF(chkLogEnable.Checked);                
            }
        }

    }
}
