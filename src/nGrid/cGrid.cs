/*
 * Fills a Syncfusion grid with one row per entry of the global cMLOG.Table, using row 0 for
 * headers and column 0 for row numbers. Each row shows the start time, the sample count, the
 * status, and View and Delete buttons. A superuser with FRD400_TYPE 2 gets three more View
 * buttons. Saved entries get white rows with push buttons, and unsaved entries get gray rows with
 * static empty cells.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
namespace nGrid
{
    class cGrid
    {

        #region Function
        /// <summary>
        /// Table_no must not exceed the 20 entries of cMLOG.Table, and entries 0 to Table_no-1 must
        /// be non-null, because each one is read.
        /// </summary>
        public static void Grid_Init_Update(GridControl inGrid)
        {
            inGrid.RowCount = nStruct.cMLOG.Table_no;
            inGrid.ColCount = 0x05;

            inGrid[0, 0].Text = "No";
            inGrid[0, 1].Text = "Start Time";
            inGrid[0, 2].Text = "Data No";
            inGrid[0, 3].Text = "Status";
            inGrid[0, 4].Text = "Graph";
            inGrid[0, 5].Text = "Delete";


            inGrid.ColWidths[0] = 50;
            inGrid.ColWidths[1] = 150;
            inGrid.ColWidths[2] = 70;
            inGrid.ColWidths[3] = 70;
            inGrid.ColWidths[4] = 70;
            inGrid.ColWidths[5] = 70;
            if (nStruct.cConf.IsSuperUser == true)
            {
                if (nStruct.cConf.Para.FRD400_TYPE == 2)
                {
                    // The column count is raised to 8 after the base widths are set, so columns 6
                    // to 8 get their own headers and widths here.
                    inGrid.ColCount = 0x08;
                    inGrid[0, 0x06].Text = "Mod1";
                    inGrid[0, 0x07].Text = "Mod2";
                    inGrid[0, 0x08].Text = "All";
                    inGrid.ColWidths[0x06] = 50;
                    inGrid.ColWidths[0x07] = 50;
                    inGrid.ColWidths[0x08] = 50;
                }
            }

            inGrid[0, 0].HorizontalAlignment = GridHorizontalAlignment.Center;
            inGrid[0, 0].VerticalAlignment = GridVerticalAlignment.Middle;

            inGrid.RowHeights[0] = 35;
            // The first pass resets every data cell to empty, centered static text. This clears
            // buttons left from an earlier call with saved rows or more columns before the second
            // pass fills the rows again. The y loop covers columns 1 to ColCount.
            for (int x = 0; x < inGrid.RowCount; x++)
            {
                inGrid[1 + x, 0].Text = (1 + x).ToString();
                inGrid[1 + x, 0].HorizontalAlignment = GridHorizontalAlignment.Center;
                inGrid[1 + x, 0].VerticalAlignment = GridVerticalAlignment.Middle;
                inGrid.RowHeights[x + 1] = 35;
                for (int y = 0; y < inGrid.ColCount; y++)
                {
                    inGrid[1 + x, 1 + y].Text = "";
                    inGrid[1 + x, 1 + y].HorizontalAlignment = GridHorizontalAlignment.Center;
                    inGrid[1 + x, 1 + y].VerticalAlignment = GridVerticalAlignment.Middle;
                    inGrid[1 + x, 1 + y].CellType = "Static";
                }
            }
            for (int x = 0; x < inGrid.RowCount; x++)
            {
                inGrid[1 + x, 0].Text = (x + 1).ToString();
                inGrid[1 + x, 1].Text = nUtil.cUtil.DateTime_to_String_for_FileNameLabel(nStruct.cMLOG.Table[x].S_TIME);
                inGrid[1 + x, 2].Text = nStruct.cMLOG.Table[x].no.ToString();
                if (nStruct.cMLOG.Table[x].IsSaved == true)
                {
                    inGrid[1 + x, 3].Text = "Saved";
                    inGrid[1 + x, 4].Enabled = true;
                    inGrid[1 + x, 4].CellType = "PushButton";
                    inGrid[1 + x, 4].Description = "View";
                    inGrid[1 + x, 5].CellType = "PushButton";
                    inGrid[1 + x, 5].Description = "Delete";
                    if (nStruct.cConf.IsSuperUser == true)
                    {
                        if (nStruct.cConf.Para.FRD400_TYPE == 2)
                        {
                            inGrid[1 + x, 6].CellType = "PushButton";
                            inGrid[1 + x, 6].Description = "View";
                            inGrid[1 + x, 7].CellType = "PushButton";
                            inGrid[1 + x, 7].Description = "View";
                            inGrid[1 + x, 8].CellType = "PushButton";
                            inGrid[1 + x, 8].Description = "View";
                        }
                    }

                    for (int i = 0; i < inGrid.ColCount; i++)
                    {
                        inGrid[1 + x, 1 + i].BackColor = Color.White;
                    }
                }
                else
                {
                    // The unsaved entry at NowIndex is labelled as being measured, and other
                    // unsaved entries are labelled Delete. Both show a count of 0 whatever their
                    // stored no value.
                    if (nStruct.cMLOG.NowIndex != x)
                    {
                        inGrid[1 + x, 3].Text = "Delete";
                        inGrid[1 + x, 2].Text = "0";
                    }
                    else
                    {
                        inGrid[1 + x, 3].Text = "Meas...";
                        inGrid[1 + x, 2].Text = "0";
                    }
                    inGrid[1 + x, 4].CellType = "Static";
                    inGrid[1 + x, 4].Text = "";
                    inGrid[1 + x, 5].CellType = "Static";
                    inGrid[1 + x, 5].Text = "";

                    if (nStruct.cConf.IsSuperUser == true)
                    {
                        if (nStruct.cConf.Para.FRD400_TYPE == 2)
                        {
                            inGrid[1 + x, 6].CellType = "Static";
                            inGrid[1 + x, 6].Text = "";
                            inGrid[1 + x, 7].CellType = "Static";
                            inGrid[1 + x, 7].Text = "";
                            inGrid[1 + x, 8].CellType = "Static";
                            inGrid[1 + x, 8].Text = "";
                        }
                    }

                    for (int i = 0; i < inGrid.ColCount; i++)
                    {
                        inGrid[1 + x, 1 + i].BackColor = Color.LightGray;
                    }
                  
                }
            }
        }
        #endregion
    }
}
