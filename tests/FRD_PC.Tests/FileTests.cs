/*
 * Tests write a three-sample log with cFile.Log_File_Write to one temp file, then read it back
 * with Log_File_Read_for_Viewer or open it in frmMain. They check the viewer text, the SN rebuilt
 * on read, the Bq and pCi units and the duration fields. Reading also sets cConf.Para.FRD400_TYPE
 * and cConf.Duration_Flag, which the tests assert after each read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using nFile;
using nStruct;
using Xunit;

namespace FRD_PC.Tests
{
    public class FileTests
    {
        private static readonly string Path_Log = Path.Combine(Path.GetTempPath(), "frd_test_log.txt");

        /// <summary>
        /// For each of the three samples, Bq is pCi times 37, and the peak is the third sample, 4
        /// pCi.
        /// </summary>
        private static __LogData Log(string model, int unit, int avg_step = 0)
        {
            __LogData d = new __LogData();
            d.INFOR.ModelName = model;
            d.INFOR.SN_DT = "20240115";
            d.INFOR.SN_No = "000123";
            d.INFOR.SN_View = "F4N2401150123";
            d.S_TIME = new DateTime(2024, 1, 15, 9, 0, 0);
            d.N_TIME = new DateTime(2024, 1, 15, 11, 0, 0);
            d.Unit = unit;
            d.Avg_Step = avg_step;
            d.DataNo = 3;
            d.pCi[0] = 1; d.pCi[1] = 2; d.pCi[2] = 4;
            d.Bq[0] = 37; d.Bq[1] = 74; d.Bq[2] = 148;
            return d;
        }

        private static __LogData Write_and_Read(__LogData d, byte type)
        {
            cConf.IsSuperUser = false;
            cConf.Para.FRD400_TYPE = type;
            cFile.Log_File_Write(Path_Log, d);
            // This is a type no file holds, set before the read, so the asserts on FRD400_TYPE
            // show the value came from the file and not from the write.
            cConf.Para.FRD400_TYPE = 9;
            return cFile.Log_File_Read_for_Viewer(Path_Log);
        }

        [Fact]
        public void Open_File_shows_a_saved_log_in_the_viewer()
        {
            Write_and_Read(Log("FRD400", 0), 1);
            frmMain main = new frmMain();
            main.Log_File_Open(Path_Log);
            string[] lines = Cable.Ctl<TextBox>(main, "txtViewer").Lines;
            Assert.Equal("FRD400  F4N2401150123", lines[0]);
            Assert.Equal("Start : 2024.01.15 09:00:00", lines[1]);
            // Three hourly samples give "(3h)", and the peak is 4.00.
            Assert.Equal("Data No : 3 (3h)", lines[3]);
            Assert.Equal("Peak : 4.00 pCi/L", lines[4]);
            Assert.Equal(new[] { "1 h\t1.00 pCi/L", "2 h\t2.00 pCi/L", "3 h\t4.00 pCi/L" }, new[] { lines[5], lines[6], lines[7] });

            // A file without the log layout reads as zero samples.
            File.WriteAllText(Path_Log, "NOT A LOG\n");
            main.Log_File_Open(Path_Log);
            Assert.Equal("Data No : 0 ()", Cable.Ctl<TextBox>(main, "txtViewer").Lines[3]);

            // A parse error (a bad start date) leaves the file free to be written again.
            File.WriteAllText(Path_Log, "BRASAVAN RADON DATA FILE\nMODEL NAME:\tFRD400\nSN :\tF4N1\nDate and Time(Start):\t2024.13.15 09:00:00\n");
            main.Log_File_Open(Path_Log);
            // This write would fail if the reader had kept the file open after the month-13 date
            // stopped it.
            File.WriteAllText(Path_Log, "");
            main.Dispose();
        }

        [Fact]
        public void The_type_suffix_sets_FRD400_TYPE_and_two_SN_fields_are_rebuilt()
        {
            // Every model carries the type, so an FRD1600 type 1 log keeps its one-field SN and
            // its temperature, humidity and pressure columns.
            __LogData f = Log("FRD1600", 0);
            f.INFOR.SN_View = "2401150123";
            f.Temp[2] = 22; f.Humi[2] = 46; f.Baro[2] = 1012;
            __LogData fr = Write_and_Read(f, 1);
            Assert.Equal(1, cConf.Para.FRD400_TYPE);
            Assert.Equal("2401150123", fr.INFOR.SN_View);
            Assert.Equal(new object[] { 3, 22f, 46, (ushort)1012 }, new object[] { fr.DataNo, fr.Temp[2], fr.Humi[2], fr.Baro[2] });

            for (byte type = 0; type < 3; type++)
            {
                __LogData d = Log("FRD400", 0);
                // No view SN is written for type 0, so the expected value must be rebuilt on read
                // from SN_DT and SN_No.
                d.INFOR.SN_View = "";
                if (type > 0) d.INFOR.SN_View = "F4N2401150123";
                __LogData r = Write_and_Read(d, type);
                Assert.Equal(type, cConf.Para.FRD400_TYPE);
                Assert.Equal("F4N2401150123", r.INFOR.SN_View);
                Assert.Equal(3, r.DataNo);
            }
        }

        [Fact]
        public void Bq_and_pCi_files_give_the_same_values()
        {
            __LogData p = Write_and_Read(Log("FRD400", 0), 2);
            // Unit 1 writes Bq values; read back, both files give equal Bq and equal pCi to two
            // places.
            __LogData b = Write_and_Read(Log("FRD400", 1), 2);
            Assert.Equal(1, b.Unit);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(p.Bq[i], b.Bq[i]);
                Assert.Equal(p.pCi[i], b.pCi[i], 2);
            }
        }

        [Fact]
        public void The_duration_line_sets_Avg_Step_and_Duration_Flag()
        {
            __LogData r = Write_and_Read(Log("FRD1600", 0, 0), 0);
            Assert.Equal(0, r.Avg_Step);
            Assert.False(cConf.Duration_Flag);
            r = Write_and_Read(Log("FRD1600", 0, 3), 0);
            Assert.Equal(3, r.Avg_Step);
            Assert.True(cConf.Duration_Flag);
            // An FRD400 log with Avg_Step 0 still sets Duration_Flag; editing its 60-minute
            // duration to 10 gives Avg_Step 1 and clears the flag.
            r = Write_and_Read(Log("FRD400", 0), 0);
            Assert.Equal(0, r.Avg_Step);
            Assert.True(cConf.Duration_Flag);
            File.WriteAllText(Path_Log, File.ReadAllText(Path_Log).Replace("Duration(min):\t60", "Duration(min):\t10"));
            r = cFile.Log_File_Read_for_Viewer(Path_Log);
            Assert.Equal(1, r.Avg_Step);
            Assert.False(cConf.Duration_Flag);
        }
    }
}
