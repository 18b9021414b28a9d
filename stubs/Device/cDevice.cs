// Stand-in for the FRD radon detector, a device: a console program on the far end of the serial
// cable that answers shared/PROTOCOL.md from what it keeps in memory between its start and its end.
// Arguments: port path, logs file, model name, FRD400_TYPE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace FRD_Device
{
    static class cDevice
    {
        static SerialPort port;
        static string Model;
        static byte FRD400_TYPE;
        // The 0x12 payload as stored: Unit, BUZZER, MIDTERM_STEP, AVG_STEP, WARN_ENABLE,
        // WARN_LEVEL_Bq (2), WARN_LEVEL_pCi x100 (2), log on/off.
        static byte[] Para = { 0, 1, 0, 0, 1, 0x00, 0x94, 0x01, 0x90, 1 };
        static byte[] Correct_Factor = { 0x00, 100 };
        static byte Protect_Mode = 0;
        static byte[] Now_Check_Status, Protect_Count;
        static uint[] Operation_Count;

        class Log
        {
            public DateTime Start;
            public bool IsSaved = true;
            public List<int[]> Samples = new List<int[]>();
        }
        // The logs from the logs file; one more table, the last, is the one being measured.
        static List<Log> Logs = new List<Log>();
        static DateTime Measuring_Start = DateTime.Now.AddTicks(-(DateTime.Now.Ticks % TimeSpan.TicksPerSecond));
        static int Interval_min;

        static void Main(string[] args)
        {
            Model = args[2];
            FRD400_TYPE = byte.Parse(args[3]);
            int ch_no = FRD400_TYPE == 2 ? 2 : 1;
            Now_Check_Status = new byte[ch_no];
            Protect_Count = new byte[ch_no];
            Operation_Count = new uint[ch_no];
            for (int ch = 0; ch < ch_no; ch++)
            {
                Now_Check_Status[ch] = 1;
                Protect_Count[ch] = 1;
            }
            Interval_min = Model == "FRD1600" ? 10 : 60;
            // One log a line: the start time, then samples "Bq,Mod1,Mod2,Temp,Humi,Baro", tab-separated.
            if (File.Exists(args[1]))
            {
                foreach (string line in File.ReadAllLines(args[1]))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length < 2) continue;
                    Log log = new Log();
                    log.Start = DateTime.ParseExact(fields[0], "yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture);
                    for (int i = 1; i < fields.Length; i++)
                    {
                        log.Samples.Add(Array.ConvertAll(fields[i].Split(','), int.Parse));
                    }
                    Logs.Add(log);
                }
            }
            port = new SerialPort(args[0], 57600, Parity.None, 8, StopBits.One);
            port.Open();
            Console.WriteLine("FRD device stand-in (" + Model + ", FRD400_TYPE " + FRD400_TYPE + ") on " + args[0]);
            while (true)
            {
                byte cmd;
                byte[] data;
                if (Read_Frame(out cmd, out data))
                {
                    byte[] reply = Answer(cmd, data);
                    if (reply != null) Send_Frame(cmd, reply);
                }
            }
        }

        /// <summary>Reads one frame: 0x02, CMD, SIZE, DATA, CS. False when the checksum is wrong.</summary>
        static bool Read_Frame(out byte cmd, out byte[] data)
        {
            while (port.ReadByte() != 0x02) { }
            cmd = (byte)port.ReadByte();
            int size = port.ReadByte();
            data = new byte[size];
            int sum = cmd + size;
            for (int i = 0; i < size; i++)
            {
                data[i] = (byte)port.ReadByte();
                sum += data[i];
            }
            return port.ReadByte() == 255 - (sum % 256);
        }

        static void Send_Frame(byte cmd, byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = 0x02;
            frame[1] = cmd;
            frame[2] = (byte)data.Length;
            int sum = cmd + data.Length;
            for (int i = 0; i < data.Length; i++)
            {
                frame[3 + i] = data[i];
                sum += data[i];
            }
            frame[frame.Length - 1] = (byte)(255 - (sum % 256));
            port.Write(frame, 0, frame.Length);
        }

        static byte[] Answer(byte cmd, byte[] data)
        {
            byte[] ack = new byte[0];
            switch (cmd)
            {
                case 0x30:
                    string sn_dt = "20240115", sn_no = "000123";
                    string sn_view = (Model == "FRD400" ? "F4N" : "") + sn_dt.Substring(2, 6) + sn_no.Substring(2, 4);
                    return Encoding.ASCII.GetBytes(Model + "\t1.00\t" + sn_dt + "\t" + sn_no + "\t" + sn_view);
                case 0x12:
                    Array.Copy(data, Para, Para.Length);
                    return ack;
                case 0x13:
                    byte[] reply = new byte[Para.Length + 1];
                    reply[0] = FRD400_TYPE;
                    Para.CopyTo(reply, 1);
                    return reply;
                case 0x14:
                    Para[9] = data[0];
                    return ack;
                case 0xD2:
                    Correct_Factor = data;
                    return ack;
                case 0xD3:
                    return Correct_Factor;
                case 0x93:
                    Protect_Mode = data[0];
                    return ack;
                case 0x94:
                    byte[] status = new byte[1 + 10 * Protect_Count.Length];
                    status[0] = (byte)Protect_Count.Length;
                    for (int ch = 0; ch < Protect_Count.Length; ch++)
                    {
                        int i = 1 + 10 * ch;
                        status[i] = Now_Check_Status[ch];
                        status[i + 1] = Protect_Mode;
                        status[i + 5] = Protect_Count[ch];
                        status[i + 6] = (byte)(Operation_Count[ch] >> 24);
                        status[i + 7] = (byte)(Operation_Count[ch] >> 16);
                        status[i + 8] = (byte)(Operation_Count[ch] >> 8);
                        status[i + 9] = (byte)Operation_Count[ch];
                    }
                    return status;
                case 0x95:
                    for (int ch = 0; ch < Protect_Count.Length; ch++)
                    {
                        Now_Check_Status[ch] = 0;
                        Protect_Count[ch] = 0;
                        Operation_Count[ch]++;
                    }
                    return ack;
                case 0xE0:
                    return new byte[] { (byte)(Logs.Count + 1), (byte)Logs.Count };
                case 0xE1:
                    return Log_Table(data[0]);
                case 0xE2:
                    return Log_Data(Logs[data[0]], data[1] * 256 + data[2]);
                case 0xE3:
                    Logs[data[0]].IsSaved = false;
                    return ack;
            }
            return null;
        }

        static void Put_UInt16(byte[] buf, int index, int value)
        {
            buf[index] = (byte)(value >> 8);
            buf[index + 1] = (byte)value;
        }

        static void Put_Time(byte[] buf, int index, DateTime t)
        {
            byte[] clock = { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
            clock.CopyTo(buf, index);
        }

        /// <summary>IsSaved, S_TIME, N_TIME, no, Peak_Bq, Peak_pCi x100.</summary>
        static byte[] Log_Table(int idx)
        {
            byte[] reply = new byte[19];
            if (idx >= Logs.Count)
            {
                Put_Time(reply, 1, Measuring_Start);
                Put_Time(reply, 7, Measuring_Start);
                return reply;
            }
            Log log = Logs[idx];
            int peak = 0;
            foreach (int[] sample in log.Samples) peak = Math.Max(peak, sample[0]);
            reply[0] = (byte)(log.IsSaved ? 1 : 0);
            Put_Time(reply, 1, log.Start);
            Put_Time(reply, 7, log.Start.AddMinutes((log.Samples.Count - 1) * Interval_min));
            Put_UInt16(reply, 13, log.IsSaved ? log.Samples.Count : 0);
            Put_UInt16(reply, 15, peak);
            Put_UInt16(reply, 17, (int)Math.Round(peak * 100 / 37.0));
            return reply;
        }

        /// <summary>Up to 25 samples from first, 10 bytes each: the value (Bq for FRD400_TYPE 2,
        /// else pCi/L x100), Mod1_Bq, Mod2_Bq, Temp, Humi, Baro.</summary>
        static byte[] Log_Data(Log log, int first)
        {
            int n = Math.Max(0, Math.Min(25, log.Samples.Count - first));
            byte[] reply = new byte[10 * n];
            for (int k = 0; k < n; k++)
            {
                int[] sample = log.Samples[first + k];
                Put_UInt16(reply, 10 * k, FRD400_TYPE == 2 ? sample[0] : (int)Math.Round(sample[0] * 100 / 37.0));
                Put_UInt16(reply, 10 * k + 2, sample[1]);
                Put_UInt16(reply, 10 * k + 4, sample[2]);
                reply[10 * k + 6] = (byte)sample[3];
                reply[10 * k + 7] = (byte)sample[4];
                Put_UInt16(reply, 10 * k + 8, sample[5]);
            }
            return reply;
        }
    }
}
