using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FRD_PC.Tests
{
    /// <summary>
    /// socat's linked pair of pseudo-terminals with the device stand-in on the far end; Port is the
    /// program's end. Run with the LD_PRELOAD library, as the README's test command does.
    /// </summary>
    public sealed class Cable : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "frd_" + Guid.NewGuid().ToString("N"));
        public readonly string Port;
        private readonly Process socat, device;

        public Cable(string model = "FRD400", int type = 2, string logs = "none", bool super = false)
        {
            nStruct.cConf.IsSuperUser = super;
            nStruct.cConf.Para = new nStruct._Para();
            Directory.CreateDirectory(Dir);
            Port = Path.Combine(Dir, "pc");
            string far = Path.Combine(Dir, "device");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(far)); i++) Thread.Sleep(20);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FRD_Device.exe");
            device = Process.Start(new ProcessStartInfo("mono", exe + " " + far + " " + logs + " " + model + " " + type) { UseShellExecute = false, RedirectStandardOutput = true });
            device.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            nRS232.cRS232.Set_RS232(false, Port);
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
            device.Kill();
            socat.Kill();
            device.WaitForExit();
            socat.WaitForExit();
            Directory.Delete(Dir, true);
        }

        /// <summary>A private field of a form, such as one of its controls.</summary>
        public static T Ctl<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        public static void Click(Form f, string button)
        {
            Ctl<Button>(f, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Starts the main window as the program does and connects it to the port.</summary>
        public static frmMain Main_Connected(string port, int model = 0)
        {
            frmMain main = new frmMain();
            main.Show();
            Ctl<ComboBox>(main, "cbModel").SelectedIndex = model;
            Ctl<TextBox>(main, "txtPortName").Text = port;
            Click(main, "btnConnect");
            return main;
        }

        /// <summary>A click on the log grid's push button at row, col.</summary>
        public static void Push(frmMain main, int row, int col)
        {
            typeof(frmMain).GetMethod("gridLog_PushButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, new Syncfusion.Windows.Forms.Grid.GridCellPushButtonClickEventArgs(row, col) });
        }

        public static T Open_Form<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is T && f.Visible) return (T)f;
            }
            return null;
        }
    }
}
