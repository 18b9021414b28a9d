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

                cConf.Para = new _Para();
                main.RS232Command_Parameter_Query();
                Assert.Equal(1, cConf.Para.Unit);
                Assert.Equal(370, cConf.Para.WARN_LEVEL_Bq);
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
                Assert.Equal(0, cConf.Para.Unit);
            }
        }
    }
}
