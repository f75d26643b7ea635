using System;
using System.Linq;
using System.Web;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Autofac;
using System.Net.Http;
using Newtonsoft.Json;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        #region Export to Excel

        /// <summary>
        /// Writes the table as a workbook straight to the current HTTP response and ends it, so
        /// this needs a live HttpContext.
        /// </summary>
        public static void ToExcel(this DataTable dt, string name, string fields = "")
        {
            try
            {
                string fileName = string.Format("{0}.xls", ReplaceInvalidFileNameCharaters(name));
                // Runs before binding so the grid's header reads the column names as they stand
                // afterwards.
                dt.ToStandardColumnName(fields);

                StringWriter stringWrite = new StringWriter();
                HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);

                GridView gridView = new GridView();
                gridView.DataSource = dt;
                // Without this an empty table renders no header row, HeaderRow is null and the
                // column count below throws.
                gridView.ShowHeaderWhenEmpty = true;
                gridView.DataBind();
                gridView.RenderControl(htmlWrite);

                using (ExcelPackage excelPkg = new ExcelPackage())
                {
                    var worksheet = excelPkg.Workbook.Worksheets.Add("Sheet1");

                    // cols counts the grid's generated columns while values are read from dt by
                    // the same index, so the two must line up.
                    int cols = gridView.HeaderRow.Cells.Count;
                    int rows = gridView.Rows.Count;
                    GridViewRow headrow = gridView.HeaderRow;

                    for (int j = 1; j <= cols; j++)
                    {
                        worksheet.Cells[1, j].Value = headrow.Cells[j - 1].Text;
                        worksheet.Cells[1, j].Style.Font.Bold = true;
                    }

                    for (int i = 1; i <= rows; i++)
                    {
                        for (int j = 1; j <= cols; j++)
                        {
                            // Sheet rows and columns are 1-based and row 1 holds the header, so
                            // data row i goes to sheet row i + 1.
                            var cell = worksheet.Cells[i + 1, j];
                            cell.Value = cell.Value = dt.Rows[i - 1][j - 1];
                        }
                    }

                    // Header plus data, e.g. 3 rows and 4 columns frame A1 to D4.
                    var borderRange = worksheet.Cells[1, 1, rows + 1, cols]; ;
                    borderRange.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    borderRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    borderRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    borderRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells.AutoFitColumns();

                    worksheet.View.ShowGridLines = false;
                    worksheet.View.ShowHeaders = true;    // default header is true
                    worksheet.DefaultRowHeight = 16;    // default
                    worksheet.PrinterSettings.PaperSize = GetExcelPageSize(dt, ref worksheet);

                    worksheet.PrinterSettings.FitToPage = true;
                    // One page wide; a height of 0 lets the sheet print on as many pages as
                    // needed.
                    worksheet.PrinterSettings.FitToWidth = 1;
                    worksheet.PrinterSettings.FitToHeight = 0;
                    // Repeats the header row at the top of every printed page.
                    worksheet.PrinterSettings.RepeatRows = new ExcelAddress(1, 1, 1, ExcelPackage.MaxColumns);

                    // Headers must be set before the body is written and flushed.
                    using (MemoryStream outMs = new MemoryStream())
                    {
                        HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        HttpContext.Current.Response.AddHeader("content-disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));

                        excelPkg.SaveAs(outMs);
                        outMs.WriteTo(HttpContext.Current.Response.OutputStream);
                        HttpContext.Current.Response.Flush();
                        HttpContext.Current.Response.End();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("ExportToExcel: \n" + e.Message);
            }
        }

        /// <summary>
        /// Same export as the other overload, but cells also take per-column formats from the
        /// export's Fields JSON.
        /// </summary>
        public static void ToExcel(this DataTable dt, ExportEntity export)
        {
            try
            {
                string fileName = string.Format("{0}.xls", ReplaceInvalidFileNameCharaters(export.Name));
                dt.ToStandardColumnName(export.Fields);

                //fields meta format
                globalExportFields = JsonConvert.DeserializeObject(export.Fields) as IEnumerable<Object>;

                GridView gridView = new GridView();
                gridView.DataSource = dt;
                gridView.GridLines = GridLines.None;
                gridView.ShowHeaderWhenEmpty = true;
                gridView.RowDataBound += new GridViewRowEventHandler(ExportGridRowDataBound);
                gridView.DataBind();

                using (ExcelPackage excelPkg = new ExcelPackage())
                {
                    var worksheet = excelPkg.Workbook.Worksheets.Add("Sheet1");

                    int cols = gridView.HeaderRow.Cells.Count;
                    int rows = gridView.Rows.Count;
                    GridViewRow headrow = gridView.HeaderRow;

                    for (int j = 1; j <= cols; j++)
                    {
                        worksheet.Cells[1, j].Value = headrow.Cells[j - 1].Text;
                        worksheet.Cells[1, j].Style.Font.Bold = true;
                    }

                    for (int i = 1; i <= rows; i++)
                    {
                        for (int j = 1; j <= cols; j++)
                        {
                            var currentRow = gridView.Rows[i - 1];
                            var cell = worksheet.Cells[i + 1, j];
                            // GridView renders an empty cell as "&nbsp;", which becomes an empty
                            // string here.
                            string value = currentRow.Cells[j - 1].Text.ToString().Trim() == "&nbsp;" ? string.Empty : currentRow.Cells[j - 1].Text.ToString().Trim();
                            cell.Value = dt.Rows[i - 1][j - 1];

                            //Export custom fields format
                            string colName = dt.Columns[j - 1].ColumnName;
                            Type colType = dt.Columns[j - 1].DataType;
                            // Matches on the exact column name; a column without an entry gets no
                            // custom format.
                            dynamic field = globalExportFields.FirstOrDefault(s => ((dynamic)s).t == colName);
                            string fieldFormat = field == null ? null : field.f;

                            // An 8-character value is read as four digits of year, then two of
                            // month and two of day.
                            if (fieldFormat != null && fieldFormat.ToLower().Trim() == "m/d/y" && dt.Rows[i - 1][j - 1].ToString().Length == 8)
                            {
                                // Convert from yyyymmdd to proper date
                                try
                                {
                                    value = dt.Rows[i - 1][j - 1].ToString();
                                    int year = Convert.ToInt32(value.Substring(0, 4));
                                    int month = Convert.ToInt32(value.Substring(4, 2));
                                    int day = Convert.ToInt32(value.Substring(6, 2));
                                    DateTime value_date = new DateTime(year, month, day);
                                    // The cell holds the date as text in month/day/year order, not
                                    // as a date value.
                                    cell.Value = value_date.ToString("MM/dd/yyyy");
                                    cell.Style.Numberformat.Format = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                                    cell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                    continue;
                                }
                                catch (Exception)
                                {
                                    // An unparsable value keeps the raw value set above and skips
                                    // all further formatting.
                                    continue;
                                }
                            }
                            else if (fieldFormat != null && fieldFormat.ToLower().Trim() == "m/d/y" && colType == typeof(string))
                            {
                                try
                                {
                                    DateTime value_date = Convert.ToDateTime(value);
                                    cell.Value = value_date.ToString("MM/dd/yyyy");
                                    cell.Style.Numberformat.Format = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                                    cell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                    continue;
                                }
                                catch (Exception)
                                {
                                    continue;
                                }
                            }

                            // Empty cells hold DBNull rather than null, so GetType is safe and
                            // they keep no number format.
                            if (cell.Value.GetType() != typeof(System.DBNull) && fieldFormat != null)
                            {
                                if (colType == typeof(Int16) || colType == typeof(Int32) || colType == typeof(Int64) || colType == typeof(double) || colType == typeof(decimal) || colType == typeof(float))
                                {
                                    cell.Style.Numberformat.Format = fieldFormat;
                                    // Excel's % format multiplies by 100, so 12.5 is stored as
                                    // 0.125 and shows as 12.50% with "0.00%".
                                    if (fieldFormat.IndexOf("%") > -1)
                                    {
                                        cell.Value = Convert.ToDouble(dt.Rows[i - 1][j - 1]) / 100;
                                        continue;
                                    }

                                    cell.Value = dt.Rows[i - 1][j - 1];
                                    continue;
                                }
                            }

                            // DateTime columns take the grid's rendered text, not the DateTime
                            // value.
                            if (colType == typeof(DateTime))
                            {
                                cell.Value = value;
                                cell.Style.Numberformat.Format = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                                cell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                            }
                            else if (fieldFormat == "Yes/No" || fieldFormat == "True/False" || fieldFormat == "Boolean")
                            {
                                if (fieldFormat.ToString().ToLower().Contains("yes"))
                                    cell.Value = IsTrue(cell.Value.ToString().Trim()) ? "Yes" : "No";
                                else
                                    cell.Value = IsTrue(cell.Value.ToString().Trim()) ? "True" : "False";
                            }
                        }
                    }

                    var borderRange = worksheet.Cells[1, 1, rows + 1, cols]; ;
                    borderRange.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    borderRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    borderRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    borderRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells.AutoFitColumns();

                    worksheet.View.ShowGridLines = false;
                    worksheet.View.ShowHeaders = true;    // default header is true
                    worksheet.DefaultRowHeight = 16;    // default
                    worksheet.PrinterSettings.PaperSize = GetExcelPageSize(dt, ref worksheet);

                    worksheet.PrinterSettings.FitToPage = true;
                    worksheet.PrinterSettings.FitToWidth = 1;
                    worksheet.PrinterSettings.FitToHeight = 0;
                    worksheet.PrinterSettings.RepeatRows = new ExcelAddress(1, 1, 1, ExcelPackage.MaxColumns);

                    using (MemoryStream outMs = new MemoryStream())
                    {
                        HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        HttpContext.Current.Response.AddHeader("content-disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));

                        excelPkg.SaveAs(outMs);
                        outMs.WriteTo(HttpContext.Current.Response.OutputStream);
                        HttpContext.Current.Response.Flush();
                        HttpContext.Current.Response.End();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("ExportToExcel: \n" + e.Message);
            }
        }

        /// <summary>
        /// Maps a client number format to a .NET composite format; unknown formats give a whole
        /// number, e.g. 12.7 shows as "13".
        /// </summary>
        private static string GetFormat(string strFormat)
        {
            string format = string.Empty;

            switch (strFormat)
            {
                #region for currencies
                case "$####":
                case "$#,###":
                case "$0000":
                case "$0,000":
                    // In a plain string "$" is a literal; grouping is not carried over, so
                    // "$#,##0.00" formats 1234.5 as "$1234.50".
                    format = "${0:0}";
                    break;
                case "$###0.00":
                case "$####.00":
                case "$#,##0.00":
                case "$#,###.00":
                case "$0000.00":
                case "$0,000.00":
                    format = "${0:0.00}";
                    break;
                case "$###0.000":
                case "$####.000":
                case "$#,##0.000":
                case "$#,###.000":
                case "$0000.000":
                case "$0,000.000":
                    format = "${0:0.000}";
                    break;
                case "$###0.0000":
                case "$####.0000":
                case "$#,##0.0000":
                case "$#,###.0000":
                case "$0000.0000":
                case "$0,000.0000":
                    format = "${0:0.0000}";
                    break;
                case "$###0.00000":
                case "$####.00000":
                case "$#,##0.00000":
                case "$#,###.00000":
                case "$0000.00000":
                case "$0,000.00000":
                    format = "${0:0.00000}";
                    break;
                #endregion
                #region numbers
                case "####":
                case "#,###":
                case "0000":
                case "0,000":
                    format = "{0:0}";
                    break;
                case "###0.00":
                case "####.00":
                case "#,##0.00":
                case "#,###.00":
                case "0000.00":
                case "0,000.00":
                    format = "{0:0.00}";
                    break;
                case "###0.000":
                case "####.000":
                case "#,##0.000":
                case "#,###.000":
                case "0000.000":
                case "0,000.000":
                    format = "{0:0.000}";
                    break;
                case "###0.0000":
                case "####.0000":
                case "#,##0.0000":
                case "#,###.0000":
                case "0000.0000":
                case "0,000.0000":
                    format = "{0:0.0000}";
                    break;
                case "###0.00000":
                case "####.00000":
                case "#,##0.00000":
                case "#,###.00000":
                case "0000.00000":
                case "0,000.00000":
                    format = "{0:0.00000}";
                    break;
                #endregion
                #region percentange
                // The value is not multiplied by 100, so 12.5 with "##.##%" gives "12.50%".
                case "##%":
                case "00%":
                    format = "{0:0}%";
                    break;
                case "##.#%":
                case "00.0%":
                    format = "{0:0.0}%";
                    break;
                case "##.##%":
                case "#0.##%":
                case "#,###.00%":
                case "#0.00%":
                case "00.00%":
                    format = "{0:0.00}%";
                    break;
                case "##.###%":
                case "00.000%":
                    format = "{0:0.000}%";
                    break;
                #endregion
                #region wider format
                // The "+" is literal and also appears before negative numbers, e.g. -3 gives
                // "+-3.00".
                case "+###0.00":
                case "+#,##0.00":
                case "+0000.00":
                case "+0,000.00":
                    format = "+{0:0.00}";
                    break;
                default:
                    format = "{0:0}";
                    break;
                #endregion
            }

            return format;
        }
        #endregion
    }
}
