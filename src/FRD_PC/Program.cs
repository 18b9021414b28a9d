using System;
using System.Windows.Forms;

namespace FRD_PC
{
    static class Program
    {
        /// <summary>
        /// The start argument "super" makes the user a super user; nothing else does.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (Array.IndexOf(args, "super") >= 0)
            {
                nStruct.cConf.IsSuperUser = true;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
