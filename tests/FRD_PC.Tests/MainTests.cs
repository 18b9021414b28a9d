/*
 * Tests open frmMain on a Cable and check four things: the saved port name, connecting and
 * disconnecting over the pseudo-terminal, a port that does not exist, and the About window. They
 * read the static port cRS232.msc and the settings in cConf and cMLOG that a connect fills.
 */
using System.Windows.Forms;
using nRS232;
using nStruct;
using Xunit;

namespace FRD_PC.Tests
{
    public class MainTests
    {
        [Fact]
        public void Start_shows_the_port_saved_by_the_last_connect_or_COM1()
        {
            // Removes any port saved in the current user's registry, so the first window falls
            // back to the COM_PORT_NAME default.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("FRD_PC_V1", false);
            cConf.COM_PORT_NAME = "COM1";
            string port;
            using (Cable cable = new Cable())
            {
                Assert.Equal("COM1", Cable.Ctl<TextBox>(new frmMain() { Visible = true }, "txtPortName").Text);
                Cable.Main_Connected(cable.Port);
                port = cable.Port;
            }
            // The default is reset after the cable is gone, so the next window showing the
            // connected port proves it was read from the saved value.
            cConf.COM_PORT_NAME = "COM1";
            frmMain next = new frmMain();
            next.Show();
            Assert.Equal(port, Cable.Ctl<TextBox>(next, "txtPortName").Text);
            next.Dispose();
        }

        [Fact]
        public void Connect_reads_the_device_and_Disconnect_closes_the_port()
        {
            using (Cable cable = new Cable("FRD1600", 1))
            {
                frmMain main = Cable.Main_Connected(cable.Port, 1);
                Assert.True(cRS232.msc.IsOpen);
                // FRD1600 is model index 1 and is expected to connect at 57600 baud.
                Assert.Equal(57600, cRS232.msc.BaudRate);
                Assert.Equal("Disconnect", Cable.Ctl<Button>(main, "btnConnect").Text);
                Assert.Equal("FRD1600", cConf.Para.INFOR.ModelName);
                Assert.Equal("2401150123", cMLOG.INFOR.SN_View);
                Assert.Equal(1, cConf.Para.FRD400_TYPE);
                Assert.Equal(148, cConf.Para.WARN_LEVEL_Bq);
                Assert.Equal(4.0f, cConf.Para.WARN_LEVEL_pCi);
                Assert.Equal(1.0f, cConf.Para.Correct_Factor);
                Assert.Contains("FRD1600", Cable.Ctl<Label>(main, "labStatus").Text);
                Cable.Click(main, "btnConnect");
                Assert.False(cRS232.msc.IsOpen);
                Assert.Equal("Connect", Cable.Ctl<Button>(main, "btnConnect").Text);
            }
        }

        [Fact]
        public void A_port_that_does_not_exist_stays_closed_and_says_so()
        {
            using (Cable cable = new Cable())
            {
                // This path is inside the cable folder and was never created by socat.
                frmMain main = Cable.Main_Connected(cable.Dir + "/none");
                Assert.False(cRS232.msc.IsOpen);
                Assert.Equal("Connect", Cable.Ctl<Button>(main, "btnConnect").Text);
                Assert.Contains("did not open", Cable.Ctl<Label>(main, "labStatus").Text);
            }
        }

        [Fact]
        public void About_shows_the_logo_and_closes_back_to_the_main_window()
        {
            using (Cable cable = new Cable())
            {
                frmMain main = Cable.Main_Connected(cable.Port);
                // About hides the main window until its Close button is clicked.
                Cable.Click(main, "btnAbout");
                frmAbout about = Cable.Open_Form<frmAbout>();
                Assert.False(main.Visible);
                Assert.NotNull(Cable.Ctl<PictureBox>(about, "picLogo").Image);
                Cable.Click(about, "btnClose");
                Assert.True(main.Visible);
                Assert.Null(Cable.Open_Form<frmAbout>());
            }
        }
    }
}
