/*
 * Copies DataTable contents into Excel through COM automation, cell by cell, in a fresh Excel
 * instance started by each call, so no state is shared between calls. The PrintTemp overloads
 * build a formatted report: title rows, a header row from a string array, data rows and optional
 * thin borders. The single-table version leaves the result on screen, while the ArrayList versions
 * put each table on its own sheet and save the book as .xls on the desktop before showing it. The
 * Table2Excel overloads and Table2ExcelPrint write plain text-formatted cells with an optional
 * header of the DataTable column names, then show, save, print or close the workbook. Excel's
 * Cells indexes are 1-based, so DataTable index i always lands in sheet column i + 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections;

namespace PublicMethods
{
    /// <summary>
    ///GridToExcel 打包的控件功能的简要说明
    /// </summary>
    public class GridToExcel
    {
        /// <summary>
        /// 生成模板
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="strH">标题</param>
        /// <param name="strL">列名</param>
        /// <param name="showBorder">显示表格边框</param>
        public void PrintTemp(DataTable dt, string[] strH, string[] strL, bool showBorder)
        {
            // The outer catch shows any exception's full text, stack trace included, in a message
            // box, so this method reports errors itself and does not pass them to the caller.
            try
            {
                // A new Excel process is started for this call alone. If Excel is not registered
                // on the machine, this constructor throws a COMException, which the outer catch
                // reports.
                Excel.Application ExcelApp = new Excel.ApplicationClass();
                if (ExcelApp == null)
                {
                    MessageBox.Show("请确保您的电脑已经安装Excel", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // With UserControl set, the Excel instance stays open after the COM references are
                // released in the finally block, so the user keeps the window that is made visible
                // at the end.
                ExcelApp.UserControl = true;
                Excel.Workbooks ExcelBooks = (Excel.Workbooks)ExcelApp.Workbooks;
                // xlWBATWorksheet creates a workbook holding a single worksheet, which is then
                // fetched by its 1-based index.
                Excel.Workbook ExcelBook = ExcelBooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                Excel.Worksheet ExcelSheet = (Excel.Worksheet)ExcelBook.Worksheets[1];
                if (ExcelSheet == null)
                {
                    MessageBox.Show("请确保您的电脑已经安装Excel", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    Excel.Range range;
                    // v_rowindex is the next free row. After the title loop it points at the
                    // header row, and data start one row below it. v_rowindex2 ends as the number
                    // of column names plus one and is later used as a column index. Example: two
                    // titles and four names put the titles in A1 and A2, the header in row 3
                    // columns 1 to 4, v_rowindex = 3 and v_rowindex2 = 5.
                    int v_rowindex = 1;
                    int v_rowindex2 = 1;
                    int i;
                    if (strH.Length > 0)
                    {
                        for (i = 0; i < strH.Length; i++)
                        {
                            // Each title gets its own row in column A, starting at row 1.
                            ExcelSheet.Cells[v_rowindex, 1] = strH[i];
                            v_rowindex++;
                        }
                    }
                    // The header is written across the row that follows the titles. v_rowindex is
                    // not advanced here, so it keeps addressing the header row.
                    if (strL.Length > 0)
                    {
                        for (int j = 0; j < strL.Length; j++)
                        {
                            ExcelSheet.Cells[v_rowindex, j + 1] = strL[j];
                            v_rowindex2++;
                        }
                    }
                    // Row 1 from column A to the last header column is merged, centered and set to
                    // 20 pt, so the first title spans the table's width. Any further titles stay
                    // as plain cells in column A.
                    ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).MergeCells = true;
                    ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).Font.Size = 20;
                    if (strL.Length > 0)
                    {
                        for (int j = 0; j < strL.Length; j++)
                        {
                            // ColumnWidth set through a row-1 cell applies to its whole column, so
                            // every header column becomes 15 characters wide.
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, j + 1], ExcelSheet.Cells[1, j + 1]).ColumnWidth = 15;
                        }
                    }
                    ExcelSheet.get_Range(ExcelSheet.Cells[v_rowindex, 1], ExcelSheet.Cells[v_rowindex, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    //导出数据
                    if (dt.Rows.Count > 0)
                    {

                        // DataRow j goes to sheet row j + v_rowindex + 1. With the header in row
                        // 3, the first row lands in row 4. Values are passed as objects, and Excel
                        // chooses each cell's type.
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            for (i = 0; i < dt.Columns.Count; i++)
                            {
                                ExcelSheet.Cells[j + v_rowindex + 1, i + 1] = dt.Rows[j][i];
                                // The centered range runs from the written cell to two columns to
                                // its right.
                                ExcelSheet.get_Range(ExcelSheet.Cells[j + v_rowindex + 1, i + 1], ExcelSheet.Cells[j + v_rowindex + 1, i + 3]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            }
                            // Both calls address column v_rowindex2, one past the last header
                            // column (column 5 for four names). The first turns on wrapping there,
                            // and the second fits the row height to its content.
                            ExcelSheet.get_Range(ExcelSheet.Cells[j + v_rowindex, v_rowindex2], ExcelSheet.Cells[j + 1, v_rowindex2]).Columns.WrapText = true;
                            ExcelSheet.get_Range(ExcelSheet.Cells[j + v_rowindex, v_rowindex2], ExcelSheet.Cells[j + v_rowindex, v_rowindex2]).Rows.AutoFit();
                        }
                    }
                    //加边框
                    if (showBorder)
                    {
                        // The bordered block runs from the header row down to row dt.Rows.Count +
                        // v_rowindex and across dt.Columns.Count columns. Its width follows the
                        // DataTable, not strL. Example: header in row 3, ten rows and four columns
                        // give A3:D13.
                        range = ExcelSheet.get_Range(ExcelSheet.Cells[v_rowindex, 1], ExcelSheet.Cells[dt.Rows.Count + v_rowindex, dt.Columns.Count]);
                        range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, null);
                        // Inner horizontal lines are set only when there are data rows, because
                        // with none the block is just the header row and has no inside horizontal
                        // border. Inner vertical lines likewise need at least two columns.
                        if (dt.Rows.Count > 0)
                        {
                            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;
                        }
                        if (dt.Columns.Count > 1)
                        {
                            range.Borders[Excel.XlBordersIndex.xlInsideVertical].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
                        }
                    }

                    // The window appears only after every cell is filled. The workbook is left
                    // open and unsaved for the user.
                    ExcelApp.Visible = true;
                }
                catch
                {
                    // On any failure while filling, Excel is closed and a generic message is
                    // shown. The exception is not rethrown, so the outer catch does not see it.
                    ExcelApp.Quit();
                    MessageBox.Show("到出Excel失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                finally
                {
                    // All four COM references are released whichever way the inner block ended,
                    // and GC.Collect lets the runtime wrappers be finalized so the Excel process
                    // is not held by this program.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelSheet);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelBook);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelBooks);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Also reached when creating the Excel instance or the workbook fails, since that
                // code runs before the inner try.
                MessageBox.Show("出现异常，异常信息：" + ex.ToString());
            }

        }

        /// <summary>
        /// DataTable导出到Excel（没有表格样式）
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="showHeader">显示表头</param>
        public void Table2Excel(DataTable dt, bool showHeader)
        {
            Excel.ApplicationClass excel = new Excel.ApplicationClass();
            // The new workbook becomes the active one, and excel.Cells and excel.Columns address
            // its active sheet.
            excel.Application.Workbooks.Add(true);

            // rowindex offsets data by the header. It is 0 without a header and 1 with one, so
            // data then start at row 2.
            int rowindex = 0;
            if (showHeader)
            {		  //生成字段名称 
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // The header cells are the DataTable's own ColumnName values, not
                    // caller-supplied text.
                    excel.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }
                rowindex = 1;
            }

            // The Text number format ("@") is set on every cell before the data are written.
            // String values such as "00123" are then stored as typed instead of being converted to
            // numbers.
            excel.Cells.NumberFormatLocal = "@";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Row i goes to sheet row i + 1 + rowindex. With a header the first DataRow
                    // lands in row 2, and without one in row 1.
                    excel.Cells[i + 1 + rowindex, j + 1] = dt.Rows[i].ItemArray.GetValue(j);
                }
            }
            // Widths are fitted after all values are in place, so the header and the data both
            // count.
            excel.Columns.AutoFit();
            // The unsaved workbook is left visible for the user. No COM reference is released
            // here.
            excel.Visible = true;
        }

        /// <summary>
        /// DataTable导出到Excel（没有表格样式）
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="showHeader"></param>
        /// <param name="showExcel">导出到Excel表格中是否显示Excel表格</param>
        public void Table2Excel(DataTable dt, bool showHeader, bool showExcel)
        {
            // Fills the sheet exactly as the two-argument overload does. Only the ending depends
            // on showExcel.
            Excel.ApplicationClass excel = new Excel.ApplicationClass();
            excel.Application.Workbooks.Add(true);

            int rowindex = 0;
            if (showHeader)
            {		  //生成字段名称 
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    excel.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }
                rowindex = 1;
            }

            excel.Cells.NumberFormatLocal = "@";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    excel.Cells[i + 1 + rowindex, j + 1] = dt.Rows[i].ItemArray.GetValue(j);
                }
            }
            excel.Columns.AutoFit();
            // When showExcel is false, the new workbook is closed unsaved and Excel quits, as
            // Table2ExcelPrint does after printing.
            if (showExcel)
                excel.Visible = true;
            else
            {
                excel.Visible = false;
                excel.ActiveWorkbook.Close(0, Type.Missing, Type.Missing);
                excel.Quit();
            }
        }

        /// <summary>
        /// Table直接打印
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="showHeader">是否显示列名</param>
        public void Table2ExcelPrint(DataTable dt, bool showHeader)
        {
            // Builds the same text-formatted sheet as Table2Excel before printing it.
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Application.Workbooks.Add(true);
            int rowindex = 0;
            if (showHeader)
            {		  //生成字段名称 
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    excel.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }
                rowindex = 1;
            }

            excel.Cells.NumberFormatLocal = "@";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    excel.Cells[i + 1 + rowindex, j + 1] = dt.Rows[i].ItemArray.GetValue(j);
                }
            }
            excel.Columns.AutoFit();
            // This prints to the default printer, then closes the workbook without saving
            // (SaveChanges = 0) and quits Excel, also when printing fails. Nothing is left on
            // screen.
            try
            {
                // PrintOut with no arguments prints the whole active workbook once.
                excel.ActiveWorkbook.PrintOut();
            }
            finally
            {
                excel.ActiveWorkbook.Close(0, Type.Missing, Type.Missing);
                excel.Quit();
            }
        }

        /// <summary>
        /// DataTable导出到Excel
        /// </summary>
        /// <param name="dt">数据源</param>
        /// <param name="showHeader">是否需要标题</param>
        /// <param name="filename">excel的文件名称</param>
        public void Table2Excel(DataTable dt, bool showHeader, string filename)
        {
            Excel.Worksheet ws;
            // Fills the sheet as the other overloads do and then writes it to filename instead of
            // showing it.
            Excel.ApplicationClass excel = new Excel.ApplicationClass();
            excel.Application.Workbooks.Add(true);
            // ws is sheet 1 of the new workbook, the same active sheet that excel.Cells writes
            // into. SaveAs on a worksheet saves its workbook.
            ws = (Excel.Worksheet)excel.Worksheets[1];      //指定要操作的表，1代表excel里的sheet1，依此类推
            int rowindex = 0;
            if (showHeader)
            {		  //生成字段名称 
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    excel.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }
                rowindex = 1;
            }
            excel.Cells.NumberFormatLocal = "@";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Same placement as the other overloads: sheet row i + 1 + rowindex, column j
                    // + 1.
                    excel.Cells[i + 1 + rowindex, j + 1] = dt.Rows[i].ItemArray.GetValue(j);
                }
            }
            excel.Columns.AutoFit();
            try
            {
                // The file is saved in template format under the given name. A failure is passed
                // on to the caller. The finally block still closes the workbooks and quits Excel,
                // so nothing is shown either way.
                ws.SaveAs(filename, Excel.XlFileFormat.xlTemplate, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Workbooks.Close closes every workbook open in this Excel instance, which here is
                // only the one just created.
                excel.Workbooks.Close();
                excel.Quit();
            }
        }

        public void ExcelToAccess(string TableName,string DataFields,string ExcelFilePath)
        {
        }

        /// <summary>
        /// 生成模板
        /// </summary>
        /// <param name="list">数据表集合</param>
        /// <param name="strH">标题</param>
        /// <param name="strL">列名</param>
        /// <param name="showBorder">显示表格边框</param>
        public void PrintTemp(ArrayList list, string[] strH, string[] strL, bool showBorder)
        {
            // Same error handling as the single-table PrintTemp: failures are shown in message
            // boxes and not thrown to the caller.
            try
            {
                Excel.Application ExcelApp = new Excel.ApplicationClass();
                if (ExcelApp == null)
                {
                    MessageBox.Show("请确保您的电脑已经安装Excel", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Excel._Workbook ExcelBook;
                // A null ExcelSheet means no sheet has been added yet. After the first pass it
                // holds the last sheet added, which the next sheet is inserted after.
                Excel._Worksheet ExcelSheet = null;

                //新增加一个工作簿 
                ExcelBook = ExcelApp.Workbooks.Add(true);
                try
                {
                    // Each list entry is cast to DataTable. A null entry passes the cast and
                    // yields a sheet with titles only. An entry of another type throws
                    // InvalidCastException, which the inner catch reports.
                    for (int i = 0; i < list.Count; i++)
                    {
                        DataTable dt=(DataTable)list[i];
                        #region 先判断，如果没有Sheet则新建一个，如果有了，就在上一个后面插入一个再操作
                        // With Before and After both missing, the first sheet is inserted before
                        // the active sheet. Each later one goes after the previous, so sheets
                        // appear in list order.
                        if (null == ExcelSheet)
                            ExcelSheet = (Excel.Worksheet)ExcelBook.Worksheets.Add(Type.Missing, Type.Missing, 1, Type.Missing);//增加一个Sheet
                        else
                            ExcelSheet = (Excel.Worksheet)ExcelBook.Worksheets.Add(Type.Missing, ExcelSheet, 1, Type.Missing);//在上一个Sheet后增加一个Sheet用于插入数据
                        #endregion
                        int v_rowindex = 1;
                        int v_rowindex2 = 1;
                        int j, k;
                        #region 若为报告则刚开始的Sheet名字为“报告”，其余情况Sheet的名字为测试名称
                        // The first sheet always gets the fixed name "报告". Every other sheet takes
                        // the text of strH[i] before the first full-width '（', so "Test A（x）"
                        // gives "Test A". Excel rejects duplicate or invalid sheet names by
                        // throwing, which ends in the inner catch.
                        if (i == 0)
                            ExcelSheet.Name = "报告";
                        else
                            ExcelSheet.Name = strH[i].Split('（')[0].ToString();
                        #endregion
                        // strH is indexed by the list position, so it needs an entry for every
                        // table. Each entry holds one sheet's titles separated by '√', one per row
                        // in column A. Example: "Title√Subtitle" fills A1 and A2 and leaves
                        // v_rowindex at 3.
                        if (strH.Length > 0)
                        {
                            string[] titles = strH[i].ToString().Split('√');
                            for (j = 0; j < titles.Length; j++)
                            {
                                ExcelSheet.Cells[v_rowindex, 1] = titles[j];
                                v_rowindex++;
                            }
                        }
                        // The header row is written only for a real table. A null entry gets just
                        // the merged, enlarged first row, sized by strL's length.
                        if (dt != null)
                        {
                            if (strL.Length > 0)
                            {
                                for (k = 0; k < strL.Length; k++)
                                {
                                    ExcelSheet.Cells[v_rowindex, k + 1] = strL[k];
                                    v_rowindex2++;
                                }
                            }
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).MergeCells = true;
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).Font.Size = 20;

                        }
                        else
                        {
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).MergeCells = true;
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).Font.Size = 20;
                        }
                        if (dt != null)
                        {
                            if (strL.Length > 0)
                            {
                                for (k = 0; k < strL.Length; k++)
                                {
                                    // Column widths of 15 are applied to strL's columns on every
                                    // sheet that has a table.
                                    ExcelSheet.get_Range(ExcelSheet.Cells[1, k + 1], ExcelSheet.Cells[1, k + 1]).ColumnWidth = 15;
                                }
                            }
                            ExcelSheet.get_Range(ExcelSheet.Cells[v_rowindex, 1], ExcelSheet.Cells[v_rowindex, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            //导出数据
                            if (dt.Rows.Count > 0)
                            {

                                // Same layout as the single-table version: DataRow k goes to row k
                                // + v_rowindex + 1, column j + 1.
                                for (k = 0; k < dt.Rows.Count; k++)
                                {
                                    for (j = 0; j < dt.Columns.Count; j++)
                                    {
                                        ExcelSheet.Cells[k + v_rowindex + 1, j + 1] = dt.Rows[k][j];
                                        ExcelSheet.get_Range(ExcelSheet.Cells[k + v_rowindex + 1, j + 1], ExcelSheet.Cells[k + v_rowindex + 1, j + 3]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    ExcelSheet.get_Range(ExcelSheet.Cells[k + v_rowindex, v_rowindex2], ExcelSheet.Cells[k + 1, v_rowindex2]).Columns.WrapText = true;
                                    ExcelSheet.get_Range(ExcelSheet.Cells[k + v_rowindex, v_rowindex2], ExcelSheet.Cells[k + v_rowindex, v_rowindex2]).Rows.AutoFit();
                                }
                            }
                            #region 加隔线
                            if (showBorder)
                            {
                                Excel.Range range;
                                // Borders are drawn only when showBorder is set.
                                range = ExcelSheet.get_Range(ExcelSheet.Cells[v_rowindex, 1], ExcelSheet.Cells[dt.Rows.Count + v_rowindex, dt.Columns.Count]);
                                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, null);
                                if (dt.Rows.Count > 0)
                                {
                                    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;
                                }
                                if (dt.Columns.Count > 1)
                                {
                                    range.Borders[Excel.XlBordersIndex.xlInsideVertical].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                    range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
                                }
                            }
                            #endregion
                        }
                    }

                    // The file goes to the current user's desktop folder.
                    string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    // The file name is the first '√'-separated title of the first entry, the one
                    // shown on the "报告" sheet.
                    string filename = strH[0].ToString().Split('√')[0].ToString();
                    // The name gets a twelve-digit timestamp (yyyyMMddHHmm, year down to minute)
                    // and the .xls extension, and the file is saved in the Excel 97–95 format. The
                    // book is saved before it is shown, so the user sees the saved file.
                    ExcelApp.ActiveWorkbook.SaveAs(desktop + "\\" + filename + DateTime.Now.ToString("yyyyMMddHHmm")+".xls", Excel.XlFileFormat.xlExcel9795, null, null, false, false, Excel.XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);

                    ExcelApp.Visible = true;
                }
                catch
                {
                    // A failed save ends here as well, after which Excel is closed and nothing is
                    // written to the desktop.
                    ExcelApp.Quit();
                    MessageBox.Show("到出Excel失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                finally
                {
                    // These release the book, the application and the last sheet added. Setting
                    // the locals to null and collecting afterwards lets the runtime wrappers be
                    // finalized.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelBook);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelSheet);
                    ExcelBook = null;
                    ExcelApp = null;
                    ExcelSheet = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Also catches failures from starting Excel or adding the workbook, which run
                // before the inner try.
                MessageBox.Show("出现异常，异常信息：" + ex.ToString());
            }

        }

        /// <summary>
        /// 生成模板
        /// </summary>
        /// <param name="list">数据表集合</param>
        /// <param name="strH">标题</param>
        /// <param name="strL">列名</param>
        /// <param name="showBorder">显示表格边框</param>
        /// <param name="strL2">签到表列名</param>
        public void PrintTemp(ArrayList list, string[] strH, string[] strL, bool showBorder,string[] strL2)
        {
            try
            {
                // Works like the previous overload, except that the last list entry is laid out
                // with the column names in strL2.
                Excel.Application ExcelApp = new Excel.ApplicationClass();
                if (ExcelApp == null)
                {
                    MessageBox.Show("请确保您的电脑已经安装Excel", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Excel._Workbook ExcelBook;
                Excel._Worksheet ExcelSheet = null;

                //新增加一个工作簿 
                ExcelBook = ExcelApp.Workbooks.Add(true);
                try
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        DataTable dt = (DataTable)list[i];
                        #region 先判断，如果没有Sheet则新建一个，如果有了，就在上一个后面插入一个再操作
                        if (null == ExcelSheet)
                            ExcelSheet = (Excel.Worksheet)ExcelBook.Worksheets.Add(Type.Missing, Type.Missing, 1, Type.Missing);//增加一个Sheet
                        else
                            ExcelSheet = (Excel.Worksheet)ExcelBook.Worksheets.Add(Type.Missing, ExcelSheet, 1, Type.Missing);//在上一个Sheet后增加一个Sheet用于插入数据
                        #endregion
                        int v_rowindex = 1;
                        int v_rowindex2 = 1;
                        int j, k;
                        #region 修改： 若为签到表修改Sheet的名字为“签到表”,若为报告则刚开始的Sheet名字为“报告”，其余情况Sheet的名字协议为测试名称
                        // The first sheet is named "报告", the last "签到表", and the others after
                        // their title. With a single entry the first-sheet rule wins, so that
                        // sheet is "报告", yet its header still comes from strL2, because it is also
                        // the last entry.
                        if (i == 0)
                            ExcelSheet.Name = "报告";
                        else if (i == list.Count - 1)
                            ExcelSheet.Name = "签到表";
                        else
                            ExcelSheet.Name = strH[i].Split('（')[0].ToString();
                        #endregion
                        if (strH.Length > 0)
                        {
                            string[] titles = strH[i].ToString().Split('√');
                            for (j = 0; j < titles.Length; j++)
                            {
                                ExcelSheet.Cells[v_rowindex, 1] = titles[j];
                                v_rowindex++;
                            }
                        }
                        if (dt != null)
                        {
                            // The last table's header is written from strL2, and row 1 is merged
                            // across strL2.Length columns. Every other table uses strL.
                            if (i == list.Count-1)
                            {
                                if (strL.Length > 0)
                                {
                                    for (k = 0; k < strL2.Length; k++)
                                    {
                                        ExcelSheet.Cells[v_rowindex, k + 1] = strL2[k];
                                        v_rowindex2++;
                                    }
                                }
                                ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL2.Length]).MergeCells = true;
                                ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL2.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL2.Length]).Font.Size = 20;
                            }
                            else
                            {
                                if (strL.Length > 0)
                                {
                                    for (k = 0; k < strL.Length; k++)
                                    {
                                        ExcelSheet.Cells[v_rowindex, k + 1] = strL[k];
                                        v_rowindex2++;
                                    }
                                }
                                ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).MergeCells = true;
                                ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).Font.Size = 20;
                            }
                        }
                        else
                        {
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).MergeCells = true;
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            ExcelSheet.get_Range(ExcelSheet.Cells[1, 1], ExcelSheet.Cells[1, strL.Length]).Font.Size = 20;
                        }
                        if (dt != null)
                        {
                            // Column widths and header centering use strL's count for every sheet,
                            // the last one included.
                            if (strL.Length > 0)
                            {
                                for (k = 0; k < strL.Length; k++)
                                {
                                    ExcelSheet.get_Range(ExcelSheet.Cells[1, k + 1], ExcelSheet.Cells[1, k + 1]).ColumnWidth = 15;
                                }
                            }
                            ExcelSheet.get_Range(ExcelSheet.Cells[v_rowindex, 1], ExcelSheet.Cells[v_rowindex, strL.Length]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            //导出数据
                            if (dt.Rows.Count > 0)
                            {

                                // Data rows are placed exactly as in the other overloads, one row
                                // below the header.
                                for (k = 0; k < dt.Rows.Count; k++)
                                {
                                    for (j = 0; j < dt.Columns.Count; j++)
                                    {
                                        ExcelSheet.Cells[k + v_rowindex + 1, j + 1] = dt.Rows[k][j];
                                        ExcelSheet.get_Range(ExcelSheet.Cells[k + v_rowindex + 1, j + 1], ExcelSheet.Cells[k + v_rowindex + 1, j + 3]).HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    }
                                    ExcelSheet.get_Range(ExcelSheet.Cells[k + v_rowindex, v_rowindex2], ExcelSheet.Cells[k + 1, v_rowindex2]).Columns.WrapText = true;
                                    ExcelSheet.get_Range(ExcelSheet.Cells[k + v_rowindex, v_rowindex2], ExcelSheet.Cells[k + v_rowindex, v_rowindex2]).Rows.AutoFit();
                                }
                            }
                            #region 加隔线
                            if (showBorder)
                            {
                                Excel.Range range;
                                range = ExcelSheet.get_Range(ExcelSheet.Cells[v_rowindex, 1], ExcelSheet.Cells[dt.Rows.Count + v_rowindex, dt.Columns.Count]);
                                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, null);
                                if (dt.Rows.Count > 0)
                                {
                                    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;
                                }
                                if (dt.Columns.Count > 1)
                                {
                                    range.Borders[Excel.XlBordersIndex.xlInsideVertical].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                    range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
                                }
                            }
                            #endregion
                        }
                    }

                    // Saved on the desktop like the other overload, named by the first title line
                    // of the first entry plus the current time to the minute.
                    string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    string filename = strH[0].ToString().Split('√')[0].ToString();
                    ExcelBook.Application.ActiveWorkbook.SaveAs(desktop + "\\" + filename + DateTime.Now.ToString("yyyyMMddHHmm") + ".xls", Excel.XlFileFormat.xlExcel9795, null, null, false, false, Excel.XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
                    ExcelApp.Visible = true;
                }
                catch
                {
                    // As before, Excel is closed, a generic message is shown and the exception is
                    // dropped.
                    ExcelApp.Quit();
                    MessageBox.Show("到出Excel失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                finally
                {
                    // Releases the book, the application and the last sheet. Collecting afterwards
                    // finalizes their wrappers.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelBook);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelSheet);
                    ExcelBook = null;
                    ExcelApp = null;
                    ExcelSheet = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Reports failures that occur before the inner try, including starting Excel.
                MessageBox.Show("出现异常，异常信息：" + ex.ToString());
            }

        }
   
    }



}
