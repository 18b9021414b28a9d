/*
 * Handles the device's serial link through one shared static SerialPort: opening and closing it,
 * sending framed commands, and parsing incoming frames. A frame is 0x02, a command byte, a size
 * byte, size data bytes, and a checksum equal to 255 minus the low byte of the sum of command,
 * size and data. Incoming bytes are taken from the ring buffer BUF between Tail and Head, and a
 * complete checked frame is left in CMD_RxBuf. RS232_INIT and Set_RS232 both reset the ring
 * indices and the parser state. All state is static, so there is one link per process.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
namespace nRS232
{
    public static class cRS232
    {
        public static bool Wait_Flag = false;
        public static int Complite_OK = 0x00;
        public static int ComFlag = 0x00;

        public static int dataNo = 0x00;
        public static int MaxBuffer = 0xFFFF;
        /// <summary>
        /// After a good frame, index 0 holds STX, 1 the command, 2 the size, 3 to 3+size-1 the
        /// data, and 3+size the checksum.
        /// </summary>
        public static byte[] CMD_RxBuf = new byte[MaxBuffer];

        /// <summary>
        /// A ring buffer in which Tail equal to Head means empty. Indices wrap at MaxBuffer
        /// (65535), so positions 0 to 65534 are used.
        /// </summary>
        public static byte[] BUF = new byte[MaxBuffer];
        public static int Head = 0x00;
        public static int Tail = 0x00;
        public static bool RecFlag = false;
        public static int SendCNT = 0x00;
        public static int RecCNT = 0x00;
        public static int CMD_RX_STATE = 0x00;

        /// <summary>
        /// States of the receive parser, in the order a frame's bytes arrive.
        /// </summary>
        const int CMD_STX = 0x00;
        const int CMD_CMD = 1;
        const int CMD_SIZE = 2;
        const int CMD_DATA = 3;
        const int CMD_CS = 4;

        public static int CMD_Checksum = 0;
        public static int CMD_RxDataCount = 0;
        public static int CMD_DataSize = 0;

        public static int size = 0x00;
        public static int cmd = 0x00;
        public static Byte[] data = new byte[MaxBuffer];

        /// <summary>
        /// Default settings. Set_RS232 replaces the port name and, for Model 0 or 1, the baud rate
        /// before opening.
        /// </summary>
        public static SerialPort msc = new SerialPort("COM1",57600, Parity.None, 8, StopBits.One);

        public static class CMD
        {
            public const byte cmd_START_STOP = 0x10;
            public const byte cmd_START_STOP_REQUEST = 0x11;
            public const byte cmd_Parameter_Setup = 0x12;
            public const byte cmd_Parameter_Query = 0x13;
            public const byte cmd_LOG_ONOFF = 0x14;
            public const byte cmd_SENSOR_QUERY = 0x15;


            public const byte cmd_MEAS_AND_STATUS_QUERY = 0x20;
            public const byte cmd_BLE_COM_STATUS = 0x21;
            public const byte cmd_BLE_CORRECT_FACTOR_SET = 0xD2;
            public const byte cmd_BLE_CORRECT_FACTOR_QUERY = 0xD3;

 
            public const byte cmd_LOG_INFOR_QUERY = 0xE0;
            public const byte cmd_LOG_TABLE_QUERY = 0xE1;
            public const byte cmd_LOG_DATA_QUERY = 0xE2;
            public const byte cmd_LOG_TABLE_DELETE = 0xE3;

            public const byte cmd_VERSION_QUERY = 0x30;
            public const byte cmd_LOG_DATA_QUERY_CH1 = 0x31;
            public const byte cmd_LOG_DATA_QUERY_CH2 = 0x32;
            public const byte cmd_MOD_RATIO_QUERY = 0x33;


            public const byte cmd_LOG_TABLE_QUERY_1600 = 0x71;
            public const byte cmd_LOG_DATA_QUERY_1600 = 0x72;
            public const byte cmd_LOG_TABLE_DELETE_1600 = 0x73;

            public const byte cmdD_WaveData_Send_Enable = 0x80;
            public const byte cmdD_WaveData_Return = 0x81;

            public const byte cmdE_EXT_COM_STATUS = 0x90;
            public const byte cmdE_Now_Data_Query = 0x91;

            public const byte cmd_RESULT_ALL_QUERY = 0x92;
            public const byte cmdE_PROTECT_MODE_SET = 0x93;
            public const byte cmdE_PROTECT_QUERY = 0x94;
            public const byte cmdE_PROTECT_Data_CLEAR = 0x95;
            public const byte cmdE_Module_Information = 0x98;
            public const byte cmd_Dummy_Time_Set = 0x99;
        }
        /// <summary>
        /// These values equal the grid column numbers of the Graph, Mod1, Mod2 and All buttons
        /// built by Grid_Init_Update.
        /// </summary>
        public static class CMD_MODE
        {
            public const byte Base = 0x04;
            public const byte Mod1 = 0x06;
            public const byte Mod2 = 0x07;
            public const byte All = 0x08;
        }
        #region Function
        public static void RS232_INIT()
        {
            CMD_RX_STATE = CMD_STX;
            Head = 0x00;
            Tail = 0x00;
        }
        public static bool Status = false;
        /// <summary>
        /// Takes one byte at Tail and advances it with wrap-around. For example, Tail 65534 becomes
        /// 65535, which % 65535 turns into 0. With an empty buffer it returns false and CH is 0.
        /// </summary>
        public static bool CMD_GetData(out byte CH)
        {
            bool sGetByte = false;
            if (Tail == Head)
            {
                sGetByte = false;
                CH = 0x00;
            }
            else
            {
                CH = BUF[Tail++];
                Tail %= MaxBuffer;
                sGetByte = true;
            }
            return sGetByte;
        }
        /// <summary>
        /// Returns true as soon as one frame passes its checksum, and leaves later bytes in BUF for
        /// the next call. A frame with a bad checksum is consumed and gives false. If the buffer
        /// empties partway through a frame, the state and running checksum are kept, so the next
        /// call continues that frame. When the buffer runs dry, the result is false.
        /// </summary>
        public static bool CMD_MessageFromDevice()
        {
            byte getch = 0;
            bool sgetM = false;
            while (CMD_GetData(out getch))
            {
                switch (CMD_RX_STATE)
                {
                    case CMD_STX:
                        {
                            // Any byte other than 2 is skipped while waiting for a frame start.
                            // The checksum is reset on every byte seen in this state.
                            if (getch == 2)
                            {
                                CMD_RX_STATE = CMD_CMD;
                            }
                            CMD_RxBuf[0] = getch;
                            CMD_Checksum = 0;
                        }
                        break;
                    case CMD_CMD:
                        {
                            CMD_RX_STATE = CMD_SIZE;
                            CMD_RxBuf[1] = getch;
                            CMD_Checksum += getch;
                            CMD_Checksum %= 0x100;
                        }
                        break;
                    case CMD_SIZE:
                        {
                            CMD_RX_STATE = CMD_DATA;
                            CMD_RxBuf[2] = getch;
                            CMD_DataSize = getch;
                            CMD_RxDataCount = 0x00;
                            CMD_Checksum += getch;
                            CMD_Checksum %= 0x100;
                            // A frame with size 0 has no data bytes and goes straight to the
                            // checksum state.
                            if (CMD_DataSize == 0x00)
                            {
                                CMD_RX_STATE = CMD_CS;
                            }
                        }
                        break;
                    case CMD_DATA:
                        {
                            // Size is a single byte, so data occupies at most indices 3 to 257,
                            // well inside CMD_RxBuf.
                            CMD_RxBuf[CMD_DATA + CMD_RxDataCount] = getch;
                            CMD_RxDataCount++;
                            CMD_Checksum += getch;
                            CMD_Checksum %= 0x100;
                            if (CMD_RxDataCount >= CMD_DataSize)
                            {
                                CMD_RX_STATE = CMD_CS;
                            }
                        }
                        break;
                    case CMD_CS:
                        {
                            CMD_RX_STATE = CMD_STX;
                            // For example, command 0x20 with size 0 sums to 0x20, so the expected
                            // checksum byte is 255 - 32 = 0xDF.
                            if (getch == 255 - CMD_Checksum)
                            {
                                // The checksum byte is stored at index 3 + count, right after
                                // the last data byte at 3 + count - 1.
                                CMD_RxBuf[CMD_DATA + CMD_RxDataCount] = getch;
                                return true;
                            }
                            return false;
                        }
                }
            }
            return sgetM;
        }

        /// <summary>
        /// Does nothing while the port is closed. size must be 0 to 255, because Convert.ToByte
        /// throws above that, and inBuf must hold at least size bytes. The checksum loop starts at
        /// index 1, so the 0x02 start byte is excluded.
        /// </summary>
        public static void RS232Command(byte inCMD, int size, byte[] inBuf)
        {
            if (msc.IsOpen == false)
            {
                return;
            }
            byte[] aBuf = new byte[0x1000];
            int checksum = 0;
            int index = 0;
            aBuf[index++] = 0x02;
            aBuf[index++] = inCMD;
            aBuf[index++] = Convert.ToByte(size);
            for (int i = 0; i < size; i++)
            { 
                aBuf[index++] = inBuf[i];
            }
            for (int i = 1; i < index; i++)
            {
                checksum += aBuf[i];
                checksum %= 0x100;
            }
            aBuf[index++] = (Byte)(255 - checksum);
            msc.Write(aBuf, 0x00, index);
        }
        /// <summary>
        /// Sends a frame with no data. For example, command 0x13 goes out as 02 13 00 EC, since 255
        /// - 0x13 = 0xEC.
        /// </summary>
        public static void RS232Command(byte inCMD)
        {
            if (msc.IsOpen == false)
            {
                return;
            }
            byte[] aBuf = new byte[8];
            int checksum = 0;
            int index = 0;
            aBuf[index++] = 0x02;
            aBuf[index++] = inCMD;
            aBuf[index++] = 0;       
            for (int i = 1; i < index; i++)
            {
                checksum += aBuf[i];
                checksum %= 0x100;
            }
            aBuf[index++] = (Byte)(255 - checksum);
            msc.Write(aBuf, 0x00, index);
        }

        /// <summary>
        /// Always resets the parser and ring indices first. With inKey true it applies the port
        /// name and settings, then opens the port. Status and the result are true only when that
        /// open succeeds, and opening an already open port throws into the catch and gives false.
        /// With inKey false it closes the port if it is open. Every path that is not a successful
        /// open returns false.
        /// </summary>
        public static bool Set_RS232(bool inKey, string inPortName)
        {
            CMD_RX_STATE = CMD_STX;
            Head = 0x00;
            Tail = 0x00;
 
            if (inKey == true)
            {
                msc.PortName = inPortName;
                switch (nStruct.cConf.Model)
                {
                    case 0:
                        msc.BaudRate = 19200;
                        break;
                    case 1:
                        msc.BaudRate = 57600;
                        break;
                }
                msc.Parity = Parity.None;
                msc.DataBits = 8;
                msc.ReadTimeout = 500;
                msc.WriteTimeout = 500;
            }

            if (inKey)
            {
                try
                {
                    msc.Open();
                    if (msc.IsOpen)
                    {
                        Status = true;               
                        return Status;
                    }
                }
                catch
                {
                    Status = false;                  
                    return Status;
                }
            }
            else
            {
                try
                {
                    if (msc.IsOpen)
                    {     
                        msc.Close();
                        Status = false;
                        return Status;
                    }
                }
                catch
                {
                    Status = false;
                    return Status; 
                }
            }
            Status = false;
            return Status;
        }

        #endregion
    }
}
