/*
 * Moves data between DataTable and .xls workbooks through NPOI. Export is handed to GridToExcel.
 * Import reads only the first sheet into a one-table DataSet whose cells are all stored as text.
 */
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace PublicMethods
{
    /// <summary>
    /// 数据表与Excel文件(.xls)之间的导出导入，供批量导入数据库使用
    /// </summary>
    public static class OutAccess
    {
        /// <summary>
        /// DataTable导出到Excel文件（与GridToExcel的同名方法相同）
        /// </summary>
        /// <param name="dt">数据源</param>
        /// <param name="showHeader">是否需要标题</param>
        /// <param name="path">excel的文件名称</param>
        public static void Table2Excel(DataTable dt, bool showHeader, string path)
        {
            new GridToExcel().Table2Excel(dt, showHeader, path);
        }

        /// <summary>
        /// 读取Excel文件第一个工作表，每一行（包括第一行）都作为数据行，列名为F1、F2…
        /// </summary>
        /// <param name="path">excel文件地址</param>
        public static DataSet getExcel(string path)
        {
            IWorkbook book;
            // The constructor reads the whole workbook while the stream is open, so the file is
            // released before the sheet is walked.
            using (FileStream fs = File.OpenRead(path))
            {
                book = new HSSFWorkbook(fs);
            }
            ISheet sheet = book.GetSheetAt(0);
            DataFormatter formatter = new DataFormatter();
            DataTable dt = new DataTable(sheet.SheetName);
            foreach (IRow row in sheet)
            {
                // The column count grows to the widest row seen so far; LastCellNum is one past
                // the last cell index, so a row ending at index 4 needs five columns, F1 to F5.
                while (dt.Columns.Count < row.LastCellNum)
                {
                    dt.Columns.Add("F" + (dt.Columns.Count + 1));
                }
                DataRow dr = dt.NewRow();
                // Enumerating a row yields only the cells that exist, so gaps stay DBNull;
                // DataFormatter gives each value as text formatted the way Excel displays it.
                foreach (ICell cell in row)
                {
                    dr[cell.ColumnIndex] = formatter.FormatCellValue(cell);
                }
                dt.Rows.Add(dr);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
    }
}

namespace PublicMethods.Access
{
    /// <summary>
    /// frmManage.3.cs 引用了命名空间 PublicMethods.Access，但不使用其中任何类；
    /// 命名空间只有含有类型时才存在于程序集中，这个空类使它存在
    /// </summary>
    internal static class AccessNamespace
    {
    }
}
