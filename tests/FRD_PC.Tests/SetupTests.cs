/*
 * Tests open frmSetup from a connected main window, change its controls and then query the device,
 * so each assert shows what was sent. Save and Cancel close the setup form and show the main
 * window again, while the log enable and protection controls act without Save. Private controls
 * are reached through Cable.Ctl, and the super-user tests build the Cable with super set.
 */
using System.Windows.Forms;
using nStruct;
using Xunit;

namespace FRD_PC.Tests
{
    public class SetupTests
    {
        private static frmSetup Open_Setup(frmMain main)
        {
            Cable.Click(main, "btnSetup");
            // Setup hides the main window and is then found among the visible open forms.
            Assert.False(main.Visible);
            return Cable.Open_Form<frmSetup>();
        }

        [Fact]
        public void Save_changes_what_the_device_reports_and_returns_to_the_main_window()
        {
            using (Cable cable = new Cable())
            {
                frmMain main = Cable.Main_Connected(cable.Port);
                frmSetup setup = Open_Setup(main);
                Assert.True(Cable.Ctl<RadioButton>(setup, "rbpCi").Checked);
                Assert.Equal(148m, Cable.Ctl<NumericUpDown>(setup, "numWarnningLevel").Value);
                Cable.Ctl<RadioButton>(setup, "rbBq").Checked = true;
                Cable.Ctl<NumericUpDown>(setup, "numWarnningLevel").Value = 370;
                Cable.Ctl<CheckBox>(setup, "chkBeepOnOff").Checked = false;
                Cable.Click(setup, "btnSaveAndReturn");
                Assert.True(main.Visible);
                Assert.Null(Cable.Open_Form<frmSetup>());

                // A fresh _Para before the query means every value asserted below came back from
                // the device.
                cConf.Para = new _Para();
                main.RS232Command_Parameter_Query();
                Assert.Equal(1, cConf.Para.Unit);
                Assert.Equal(370, cConf.Para.WARN_LEVEL_Bq);
                // 370 Bq / 37 = 10 pCi, the pCi warning level the device reports.
                Assert.Equal(10.0f, cConf.Para.WARN_LEVEL_pCi);
                Assert.False(cConf.Para.BUZZER);
            }
        }

        [Fact]
        public void Save_as_super_user_also_sends_the_correction_factor()
        {
            using (Cable cable = new Cable(super: true))
            {
                frmMain main = Cable.Main_Connected(cable.Port);
                frmSetup setup = Open_Setup(main);
                Assert.Equal(1.00m, Cable.Ctl<NumericUpDown>(setup, "numCorrFactor").Value);
                Cable.Ctl<NumericUpDown>(setup, "numCorrFactor").Value = 1.25m;
                Cable.Click(setup, "btnSaveAndReturn");
                // Zeroing the factor first shows that the 1.25 after the query was read from the
                // device.
                cConf.Para.Correct_Factor = 0;
                main.RS232Command_Correct_Factor_Query();
                Assert.Equal(1.25f, cConf.Para.Correct_Factor);
            }
        }

        [Fact]
        public void Cancel_returns_and_sends_nothing()
        {
            using (Cable cable = new Cable())
            {
                frmMain main = Cable.Main_Connected(cable.Port);
                frmSetup setup = Open_Setup(main);
                Cable.Ctl<RadioButton>(setup, "rbBq").Checked = true;
                Cable.Click(setup, "btnCancel");
                Assert.True(main.Visible);
                main.RS232Command_Parameter_Query();
                // Unit stays 0, pCi, so checking rbBq before Cancel sent nothing.
                Assert.Equal(0, cConf.Para.Unit);
            }
        }

        [Fact]
        public void Log_Enable_is_sent_at_once_and_protection_stays_hidden_for_a_user()
        {
            using (Cable cable = new Cable())
            {
                frmMain main = Cable.Main_Connected(cable.Port);
                frmSetup setup = Open_Setup(main);
                Assert.False(Cable.Ctl<GroupBox>(setup, "groupProtect").Visible);
                Assert.False(Cable.Ctl<GroupBox>(setup, "groupCorrFactor").Visible);
                Assert.True(Cable.Ctl<CheckBox>(setup, "chkLogEnable").Checked);
                // The change is sent as soon as the box is checked or cleared, with no Save.
                Cable.Ctl<CheckBox>(setup, "chkLogEnable").Checked = false;
                main.RS232Command_Parameter_Query();
                Assert.False(cMLOG.OnOff);
                Cable.Ctl<CheckBox>(setup, "chkLogEnable").Checked = true;
                main.RS232Command_Parameter_Query();
                Assert.True(cMLOG.OnOff);
            }
        }

        [Fact]
        public void Protection_query_mode_and_clear_for_a_super_user_on_two_channels()
        {
            using (Cable cable = new Cable(type: 2, super: true))
            {
                frmMain main = Cable.Main_Connected(cable.Port);
                frmSetup setup = Open_Setup(main);
                Assert.True(Cable.Ctl<GroupBox>(setup, "groupProtect").Visible);
                Label infor = Cable.Ctl<Label>(setup, "labProtectInfor");
                Cable.Click(setup, "btnProtectQuery");
                string[] lines = infor.Text.Split('\n');
                Assert.Equal(11, lines.Length);
                Assert.Equal("STATUS : PROTECTED", lines[0]);
                Assert.Equal("PROTECT COUNT : 1", lines[4]);
                Assert.Equal("STATUS : PROTECTED", lines[5]);
                Assert.Equal("MODE : NORMAL", lines[7]);

                // A clear in system clear mode sets the second channel back to OK, with its
                // protect count at 0 and one operation counted.
                Cable.Ctl<CheckBox>(setup, "chkProtectSystemClearMode").Checked = true;
                Cable.Click(setup, "btnProtectClear");
                Cable.Click(setup, "btnProtectQuery");
                lines = infor.Text.Split('\n');
                Assert.Equal(new[] { "STATUS : OK", "NOW CHECK STATUS : OK", "MODE : SYSTEM CLEAR", "OPERATION COUNT : 1", "PROTECT COUNT : 0" }, new[] { lines[5], lines[6], lines[7], lines[8], lines[9] });

                // Clearing the box is expected to set the mode back to normal at once, read here
                // as MODE 0 on MOD[1].
                Cable.Ctl<CheckBox>(setup, "chkProtectSystemClearMode").Checked = false;
                Assert.True(main.RS232Command_Protect_Query());
                Assert.Equal(0, cMeas.MOD[1].PROTECT.MODE);
            }
        }
    }
}
