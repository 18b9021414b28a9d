/*
 * Tests connect frmMain to a Cable whose device program is given a log list, open the log table
 * and check the private gridLog and txtViewer. Push calls the form's push-button handler directly
 * with a row and column, so no mouse hit-testing is involved. The last test fills cMLOG by hand
 * and needs no port. The tests share static state such as cMeas.VIEW_DATA, so they rely on the
 * non-parallel runs set in Cable.cs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using nRS232;
using nStruct;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace FRD_PC.Tests
{
    public class DeviceLogTests
    {
        /// <summary>
        /// Goes up five folders from the build output to stubs/Device/logs.txt, which is given to
        /// the device program as its log list.
        /// </summary>
        private static readonly string Logs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Device/logs.txt"));
        /// <summary>
        /// View is expected to save the first log under this name in the working directory, so the
        /// test deletes it before and after.
        /// </summary>
        private const string First_Log = "FRD400_F4N2401150123_20240115_090000.txt";

        private static frmMain Log_Table(Cable cable, out GridControl grid)
        {
            frmMain main = Cable.Main_Connected(cable.Port);
            Cable.Click(main, "btnLogTable");
            grid = Cable.Ctl<GridControl>(main, "gridLog");
            return main;
        }

        [Fact]
        public void Log_Table_lists_the_logs_with_more_columns_for_a_super_user_on_type_2()
        {
            using (Cable cable = new Cable(logs: Logs))
            {
                GridControl grid;
                frmMain main = Log_Table(cable, out grid);
                // One row for each log, plus header row 0, and five columns past the row header
                // for a user on type 2.
                Assert.Equal(4, grid.RowCount);
                Assert.Equal(5, grid.ColCount);
                Assert.Equal(new[] { "2024.01.15 09:00:00", "6", "Saved", "PushButton", "View" }, new[] { grid[1, 1].Text, grid[1, 2].Text, grid[1, 3].Text, grid[1, 4].CellType, grid[1, 4].Description });
                Assert.Equal("Saved", grid[3, 3].Text);
                // The log that is still being measured gets no View button, so its column 4 stays
                // Static.
                Assert.Equal("Meas...", grid[4, 3].Text);
                Assert.Equal("Static", grid[4, 4].CellType);

                // Turning super user on and reloading the table widens it to eight columns.
                cConf.IsSuperUser = true;
                Cable.Click(main, "btnLogTable");
                Assert.Equal(8, grid.ColCount);
                Assert.Equal("PushButton", grid[2, 8].CellType);
            }
        }

        [Fact]
        public void View_saves_the_log_file_and_shows_it_and_All_shows_the_modules()
        {
            using (Cable cable = new Cable(logs: Logs, super: true))
            {
                GridControl grid;
                frmMain main = Log_Table(cable, out grid);
                File.Delete(First_Log);
                Cable.Push(main, 1, 4);
                __LogData file = nFile.cFile.Log_File_Read_for_Viewer(First_Log);
                Assert.Equal(6, file.DataNo);
                // Samples are in Bq, and dividing by 37 gives pCi: the peak, 210 / 37 = 5.676,
                // prints as 5.68, and the sixth, 140 / 37 = 3.784, prints as 3.78.
                int[] samples = { 120, 150, 185, 210, 170, 140 };
                for (int i = 0; i < 6; i++) Assert.Equal(samples[i] / 37.0, file.pCi[i], 2);
                Assert.Equal(1011, file.Baro[5]);
                string[] lines = Cable.Ctl<TextBox>(main, "txtViewer").Lines;
                Assert.Equal("Peak : 5.68 pCi/L", lines[4]);
                Assert.Equal("6 h\t3.78 pCi/L", lines[10]);

                // Column 8 exists only for a super user. It shows the base device and both
                // modules, and it fills VIEW_DATA.
                Cable.Push(main, 1, 8);
                string all = Cable.Ctl<TextBox>(main, "txtViewer").Text;
                Assert.Contains("FRD400  F4N2401150123" + Environment.NewLine, all);
                Assert.Contains("F4N2401150123_Mod1", all);
                Assert.Contains("F4N2401150123_Mod2", all);
                Assert.Equal(220, cMeas.VIEW_DATA[2].Bq[3]);
                File.Delete(First_Log);
            }
        }

        [Fact]
        public void Delete_turns_the_row_to_Delete()
        {
            using (Cable cable = new Cable(logs: Logs))
            {
                GridControl grid;
                frmMain main = Log_Table(cable, out grid);
                // Delete on row 2 keeps the row in the grid but sets it to Delete with a count of
                // 0 and removes its button.
                Cable.Push(main, 2, 5);
                Assert.Equal(4, grid.RowCount);
                Assert.Equal("Delete", grid[2, 3].Text);
                Assert.Equal("0", grid[2, 2].Text);
                Assert.Equal("Static", grid[2, 5].CellType);
                Assert.Equal("Saved", grid[1, 3].Text);
            }
        }

        [Fact]
        public void A_log_of_more_than_25_samples_arrives_whole()
        {
            // Sample i holds 37 * i Bq, so its pCi is exactly i: indexes 24 and 29 give 25 and 30,
            // both past the first 25 samples.
            string logs = Path.Combine(Path.GetTempPath(), "frd_long_log.txt");
            string line = "2024.02.01 00:00:00";
            for (int i = 1; i <= 30; i++) line += "\t" + (37 * i) + ",0,0,20,40,1010";
            File.WriteAllText(logs, line + "\n");
            using (Cable cable = new Cable(type: 0, logs: logs))
            {
                GridControl grid;
                frmMain main = Log_Table(cable, out grid);
                Cable.Push(main, 1, 4);
                Assert.Equal(30, cMeas.VIEW_DATA[0].DataNo);
                Assert.Equal(25.0f, cMeas.VIEW_DATA[0].pCi[24]);
                Assert.Equal(30.0f, cMeas.VIEW_DATA[0].pCi[29]);
                File.Delete("FRD400_F4N2401150123_20240201_000000.txt");
            }
        }

        [Fact]
        public void Copy_for_the_view_takes_Bq_on_type_2_and_pCi_on_the_others()
        {
            // The stored pCi, 2.7, differs from 74 / 37 = 2, so the asserts show whether pCi is
            // copied or derived from Bq.
            cMLOG.INFOR.SN_View = "F4N1";
            cMLOG.INFOR.ModelName = "FRD400";
            __LogTable table = new __LogTable();
            cMLOG.Table[0] = table;
            table.no = 1;
            table.Bq[0] = 74;
            table.Mod1_Bq[0] = 37;
            table.pCi[0] = 2.7f;
            table.Peak_Bq = 74;
            table.Peak_pCi = 2.7f;

            // On type 2, pCi is derived from Bq. Mod1 copies Mod1_Bq, 37, which gives 1 pCi, and
            // appends "_Mod1" to the SN.
            cConf.Para.FRD400_TYPE = 2;
            nCalc.cCalc.Copy_Log_Data_for_Graphic_View(0, cRS232.CMD_MODE.Base);
            Assert.Equal(new float[] { 74, 2, 2 }, new[] { cViewLogData.Bq[0], cViewLogData.pCi[0], cViewLogData.Peak_Value_pCi });
            nCalc.cCalc.Copy_Log_Data_for_Graphic_View(0, cRS232.CMD_MODE.Mod1);
            Assert.Equal(new float[] { 37, 1 }, new[] { cViewLogData.Bq[0], cViewLogData.pCi[0] });
            Assert.Equal("F4N1_Mod1", cViewLogData.INFOR.SN_View);
            Assert.True(cConf.Duration_Flag);

            // On type 1 the stored pCi is kept, and both Bq fields are expected to read 99.
            cConf.Para.FRD400_TYPE = 1;
            nCalc.cCalc.Copy_Log_Data_for_Graphic_View(0, cRS232.CMD_MODE.Base);
            Assert.Equal(new float[] { 99, 2.7f, 99 }, new[] { cViewLogData.Bq[0], cViewLogData.pCi[0], cViewLogData.Peak_Value_Bq });
            Assert.Equal("F4N1", cViewLogData.INFOR.SN_View);
        }
    }
}
