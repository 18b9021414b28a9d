using System.Windows.Forms;

namespace nReg
{
    public static class cReg
    {
        /// <summary>
        /// Rebuilds FRD_PC_V1 under HKCU: it deletes every subkey and then stores the port name, so
        /// that the reader's itemNames[0] is always COM_PORT_NAME.
        /// </summary>
        public static void Registry_Write()
        {
            Microsoft.Win32.RegistryKey aKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("FRD_PC_V1");
            string[] itemNames = aKey.GetSubKeyNames();
            int nItems = aKey.SubKeyCount;
            for (int c = 0; c < nItems; c++)
            {
                aKey.DeleteSubKeyTree(itemNames[c]);
            }
            using (Microsoft.Win32.RegistryKey bKey = aKey.CreateSubKey("COM_PORT_NAME"))
            {
                bKey.SetValue("COM_PORT_NAME", nStruct.cConf.COM_PORT_NAME);
            }
            aKey.Close();
        }
        /// <summary>
        /// Loads the saved port name. Nothing is changed when the key is absent. Any read failure
        /// falls back to COM1.
        /// </summary>
        public static void Registry_Read()
        {
            Microsoft.Win32.RegistryKey val = Microsoft.Win32.Registry.CurrentUser;
            string[] subKey = val.GetSubKeyNames();
            bool isRun = false;
            for (int i = 0; i < subKey.Length; i++)
            {
                // Mono's registry gives key names in lower case, so they are compared in upper case.
                if (subKey[i].ToUpper() == "FRD_PC_V1")
                {
                    isRun = true;
                    break;
                }
            }

            if (isRun)
            {
                try
                {
                    // CreateSubKey opens the key if it already exists; it was just confirmed to be
                    // present.
                    Microsoft.Win32.RegistryKey aKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("FRD_PC_V1");
                    string[] itemNames = aKey.GetSubKeyNames();
                    // Takes the first subkey and reads the value with the same name, which relies
                    // on the layout written by Registry_Write. The value name is taken in upper
                    // case, as written, since Mono lowers the key name.
                    using (Microsoft.Win32.RegistryKey bKey = aKey.OpenSubKey(itemNames[0]))
                    {
                        nStruct.cConf.COM_PORT_NAME = (string)bKey.GetValue(itemNames[0].ToUpper());
                    }
                    aKey.Close();
                }
                catch
                {
                    nStruct.cConf.COM_PORT_NAME = "COM1";
                }
            }
        }
    }
}
