/*
 * Turns a DataTable into an Excel workbook and sends it as a file download in the current HTTP
 * response. The table is first bound to a throwaway GridView, whose header row supplies the column
 * titles and whose footer row takes the totals read from the JSON in summaryData. An EPPlus
 * worksheet is then filled with a bold title row, one row per table row with number or date
 * formats chosen from the export field list, and a totals row below the data. The method also sets
 * page header and footer text and print settings. It writes the class members globalNumberFormat,
 * globalDateFormat and globalExportFields before they are read here, so they hold whatever the
 * latest export set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        public static void SearchScreenToExcel(this System.Data.DataTable dt, ExportEntity export)
        {
            try
            {
                string exportName = export.Name;
                // A null Fields or FilterFields is turned into an empty string so the JSON parsing
                // and the length check further down get a string.
                string exportFields = string.IsNullOrEmpty(export.Fields) ? "" : export.Fields;
                string filterFields = string.IsNullOrEmpty(export.FilterFields) ? "" : export.FilterFields;
                string[] separators = new string[] { "|^|" };
                IEnumerable<SearchFilter> filters = export.Parameter.filter;
                // The download name is the export name with ReplaceInvalidFileNameCharaters
                // applied and ".xls" appended; it is cleaned again when the header is written.
                string filename = string.Format("{0}.xls", ReplaceInvalidFileNameCharaters(exportName));
                // Both global formats are stored in class members before any cell is formatted;
                // the DateTime branch below reads globalDateFormat.
                globalNumberFormat = export.GlobalNumberFormat;
                globalDateFormat = export.GlobalDateFormat;

                // Remove SelectedRowsKey
                if (!string.IsNullOrEmpty(export.SelectedRowsKey) && dt.Columns.IndexOf(export.SelectedRowsKey) > -1)
                {
                    // The selected-rows key column is dropped so it never reaches the sheet, which
                    // also keeps the column positions used below in line with what is exported.
                    dt.Columns.Remove(export.SelectedRowsKey);
                }

                // This runs before binding and before any column name is read below, so every
                // lookup of a column name sees the names it leaves.
                dt.ToStandardColumnName(exportFields);

                object exportFieldJson = JsonConvert.DeserializeObject<object>(exportFields);
                // Each entry of the field list is read dynamically through c (column key), t
                // (title, compared with DataTable column names) and f (format); the as-cast leaves
                // null if the JSON is not a list.
                globalExportFields = exportFieldJson as IEnumerable<object>;

                GridView summaryGridView = new GridView();

                summaryGridView.DataSource = dt;
                summaryGridView.ShowFooter = true;
                summaryGridView.GridLines = GridLines.None;
                // The handler is attached before DataBind, so it runs for every row the grid
                // creates.
                summaryGridView.RowDataBound += ExportGridRowDataBound;
                summaryGridView.DataBind();


                // Totals are written into the footer only when summary JSON is present and the
                // grid built a footer row.
                if (!string.IsNullOrEmpty(summaryData) && summaryGridView.FooterRow != null)
                {
                    IEnumerable<dynamic> exports = exportFieldJson as IEnumerable<dynamic>;
                    Dictionary<string, dynamic> dictionarySummaries = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(summaryData);


                    // The aggregates string holds entries split by ':' with parts split by '|',
                    // and only the first part is used: "Amount|x:Qty|x" gives the columns "Amount"
                    // and "Qty".
                    foreach (string detail in export.Parameter.aggregates.Split(':'))
                    {
                        string[] fields = detail.Split('|');

                        if (fields.Length > 0 && !string.IsNullOrEmpty(fields[0].ToString()))
                        {
                            string columnName = fields[0];
                            // A column whose summary value is empty or only whitespace gets no
                            // footer text.
                            if (!(string.IsNullOrEmpty(dictionarySummaries[columnName].ToString()) || string.IsNullOrWhiteSpace(dictionarySummaries[columnName].ToString())))
                            {
                                // The t of the matching field is the DataTable column name, so it
                                // picks the footer cell; f is the format used for the total.
                                string aggregateMethod = exports.FirstOrDefault(s => s.c == columnName).t;
                                string aggregateFormat = exports.FirstOrDefault(s => s.c == columnName).f;
                                if (!string.IsNullOrEmpty(aggregateMethod))
                                {
                                    int index = dt.Columns[aggregateMethod].Ordinal;
                                    if (index >= 0)
                                    {
                                        if (!string.IsNullOrEmpty(aggregateFormat))
                                        {
                                            // Formats with "%" or "+" pass the raw value to
                                            // string.Format; any other format first renders the
                                            // value with that format minus "$", so "$#,##0.00"
                                            // becomes ToString("#,##0.00") before GetFormat's
                                            // pattern wraps it.
                                            if ((Convert.ToString(aggregateFormat).IndexOf("%") > -1) || (Convert.ToString(aggregateFormat).IndexOf("+") > -1))
                                            {
                                                summaryGridView.FooterRow.Cells[index].Text = string.Format(GetFormat(aggregateFormat), dictionarySummaries[columnName]);
                                            }
                                            else
                                            {
                                                summaryGridView.FooterRow.Cells[index].Text = string.Format(GetFormat(aggregateFormat), dictionarySummaries[columnName].ToString(aggregateFormat.Replace("$", "")));
                                            }
                                        }
                                        else
                                        {
                                            // With no format the summary value is written as its
                                            // plain text.
                                            summaryGridView.FooterRow.Cells[index].Text = dictionarySummaries[columnName].ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                using (ExcelPackage excelPackage = new ExcelPackage())
                {
                    ExcelWorksheet ws = excelPackage.Workbook.Worksheets.Add("Sheet1");
                    // Column count is taken from the first data row, or from the table's columns
                    // when there are no rows.
                    int iColCount = summaryGridView.Rows.Count > 0 ? summaryGridView.Rows[0].Cells.Count : dt.Columns.Count;
                    // Data rows come from the grid, but their values are read from dt by the same
                    // index, so both must hold the same rows in the same order.
                    int iRowCount = summaryGridView.Rows.Count;
                    GridViewRow headerData = summaryGridView.HeaderRow;
                    // In Excel header codes, "&15" sets size 15 and the quoted part picks font and
                    // style for the title text.
                    ws.HeaderFooter.OddHeader.LeftAlignedText = string.Format("&15&\"Calibri,Regular Bold\" {0}", exportName);
                    ws.HeaderFooter.OddHeader.CenteredText = string.Format("&15&\"Calibri,Regular Bold\" {0}", export.CompanyName);
                    ws.HeaderFooter.OddHeader.RightAlignedText = string.Format("Created: {0}", export.ClientDateTime);

                    string filterBy = string.Empty;
                    // With a filter field list, each filter is described by its column title;
                    // filters with no matching entry in that list are left out of the text.
                    if (filterFields != null && filterFields.Count() > 0 && filters != null)
                    {
                        exportFieldJson = JsonConvert.DeserializeObject<object>(filterFields);
                        IEnumerable<dynamic> exports = exportFieldJson as IEnumerable<dynamic>;
                        foreach (SearchFilter filter in filters)
                        {
                            if (filter.c != null)
                            {
                                // A column key holding the "|^|" separator marks a search across
                                // all columns rather than one column.
                                if (filter.c.IndexOf(separators[0]) > -1)
                                {
                                    filterBy += string.Format("All Column {0} {1},", GetConditionValue(filter), filter.v);
                                }
                                else
                                {
                                    // A filter on the selected-rows key is not described, since
                                    // that column was removed from the export.
                                    if (filter.c != export.SelectedRowsKey)
                                    {
                                        var currentExport = exports.FirstOrDefault(s => s.c == filter.c);
                                        if (currentExport != null)
                                        {
                                            var columnTitle = currentExport.t;
                                            if (filter.v.IndexOf(separators[0]) > -1)
                                            {
                                                // A trailing separator is cut before splitting, so
                                                // "A|^|B|^|" gives ["A","B"] and not a third empty
                                                // part; each value becomes its own entry.
                                                string[] colFilter = (filter.v.EndsWith(separators[0]) ? filter.v.Substring(0, filter.v.LastIndexOf(separators[0])) : filter.v).Split(separators, StringSplitOptions.None);
                                                for (int f = 0; f < colFilter.Length; f++)
                                                {
                                                    filterBy += string.Format(" {0} {1} {2},", columnTitle.ToString(), GetConditionValue(filter), colFilter[f].ToString());
                                                }
                                            }
                                            else
                                            {
                                                filterBy += string.Format(" {0} {1} {2},", columnTitle.ToString(), GetConditionValue(filter), filter.v.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a filter field list, only an all-column search in the first
                        // filter can be described; anything else is shown as " N/A,".
                        if (filters != null && filters.ToList().Count > 0)
                        {
                            SearchFilter cFilter = filters.FirstOrDefault();
                            if (cFilter != null && cFilter.c != null && cFilter.c.IndexOf(separators[0]) > -1)
                            {
                                filterBy += string.Format(" All Column {0} {1},", GetConditionValue(cFilter), cFilter.v);
                            }
                            else
                            {
                                filterBy += " N/A,";
                            }
                        }
                        else
                        {
                            filterBy += " N/A,";
                        }
                    }

                    // Each entry ends with a comma, so the last character is cut: " N/A," prints
                    // as "Filter by: N/A".
                    ws.HeaderFooter.OddFooter.LeftAlignedText = string.Format("Filter by:{0}", filterBy.Length > 0 ? filterBy.Substring(0, filterBy.Length - 1) : filterBy);

                    for (int i = 1; i <= iColCount; i++)
                    {
                        // Titles come from the grid's header cells; the column names are used only
                        // when the grid has no header row.
                        ws.Cells[1, i].Value = headerData != null ? headerData.Cells[i - 1].Text : dt.Columns[i - 1].ColumnName;

                        ws.Cells[1, i].Style.Font.Bold = true;
                    }
                    for (int rowNum = 1; rowNum <= iRowCount; rowNum++)
                    {
                        for (int colNum = 1; colNum <= iColCount; colNum++)
                        {
                            ExcelRange cell = ws.Cells[rowNum + 1, colNum];
                            // Each cell starts with the raw table value; the branches below may
                            // replace the value or add a number format, and a continue keeps what
                            // a branch has set.
                            cell.Value = dt.Rows[rowNum - 1][colNum - 1];
                            var propertyName = dt.Columns[colNum - 1].ColumnName;
                            Type originalType = dt.Columns[colNum - 1].DataType;
                            // The format is looked up by matching a field's t to the column name.
                            string format = globalExportFields.FirstOrDefault(s => s.t == propertyName).f;
                            DateTime parsedDate;
                            DateTime.TryParse(dt.Rows[rowNum - 1][colNum - 1].ToString(), out parsedDate);

                            // An 8-character number under an "m/d/y" format is read as digits for
                            // year, month and day, and stored as a real date.
                            if (format != null && (format.ToLower().Trim() == "m/d/y") && dt.Rows[rowNum - 1][colNum - 1].ToString().Length == 8)
                            {
                                if ((originalType == typeof(Int16) || originalType == typeof(Int32) || originalType == typeof(Int64) || originalType == typeof(Double) || originalType == typeof(Decimal) || originalType == typeof(Single)))
                                {
                                    try
                                    {
                                        string dateString = dt.Rows[rowNum - 1][colNum - 1].ToString();
                                        // Characters 0–3 are the year, 4–5 the month and 6–7 the
                                        // day.
                                        int year = Convert.ToInt32(dateString.Substring(0, 4));
                                        int month = Convert.ToInt32(dateString.Substring(4, 2));
                                        int day = Convert.ToInt32(dateString.Substring(6, 2));
                                        DateTime date = new DateTime(year, month, day);
                                        format = GetDateTimeFormat(format);
                                        // The format is lowercased and "mm/dd/yyyy" in it is
                                        // swapped for the export's global date format when one is
                                        // set.
                                        format = (export.GlobalDateFormat != null) ? format.ToLower().Replace("mm/dd/yyyy", export.GlobalDateFormat) : format;
                                        cell.Value = date;
                                        cell.Style.Numberformat.Format = format;

                                        continue;
                                    }
                                    catch (Exception)
                                    {
                                        // If the digits do not form a valid date the cell keeps
                                        // its raw number with no format.
                                        continue;
                                    }
                                }
                            }

                            if (originalType == typeof(DateTime))
                            {
                                // A DateTime column with a format other than "m/d/Y" gets that
                                // format converted, with "tt" changed to Excel's AM/PM marker.
                                if (!string.IsNullOrEmpty(format) && !format.Equals("m/d/Y", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    format = GetDateTimeFormat(format);
                                    format = (globalDateFormat != null) ? ReplaceDateWithGlobalDateFormat(format) : format;
                                    format = format.Replace("tt", "AM/PM");
                                    cell.Value = dt.Rows[rowNum - 1][colNum - 1];
                                    cell.Style.Numberformat.Format = format;
                                }
                                else
                                {
                                    cell.Value = dt.Rows[rowNum - 1][colNum - 1];
                                    // Otherwise the export's global date format is used, or
                                    // "mm/dd/yyyy" if none is set.
                                    cell.Style.Numberformat.Format = export.GlobalDateFormat != null ? export.GlobalDateFormat : "mm/dd/yyyy";
                                }
                            }
                            else
                            {
                                // A string column with a format is treated as a date when the
                                // format is "m/d/Y" or when the text parsed as a date above.
                                if (cell.Value.GetType() != typeof(DBNull) && originalType == typeof(string) && format != null)
                                {
                                    if (format.Equals("m/d/Y", StringComparison.CurrentCultureIgnoreCase) || parsedDate != DateTime.MinValue)
                                    {
                                        format = GetDateTimeFormat(format);
                                        format = (export.GlobalDateFormat != null) ? format.ToLower().Replace("mm/dd/yyyy", export.GlobalDateFormat) : format;
                                        format = format.Replace("tt", "AM/PM");
                                        DateTime cellDate = DateTime.MinValue;

                                        if (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern == "en-GB")
                                        {
                                            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-GB");
                                            DateTime.TryParseExact(dt.Rows[rowNum - 1][colNum - 1].ToString(), "g", provider, System.Globalization.DateTimeStyles.None, out cellDate);
                                        }
                                        else
                                        {
                                            DateTime.TryParse(dt.Rows[rowNum - 1][colNum - 1].ToString(), out cellDate);
                                        }

                                        // When the text cannot be parsed again, the cell keeps its
                                        // string value but still gets the date format.
                                        if (cellDate != DateTime.MinValue)
                                        {
                                            cell.Value = cellDate;
                                        }
                                        cell.Style.Numberformat.Format = format;
                                        continue;
                                    }
                                }

                                // Only the exact format names "Yes/No", "True/False" and "Boolean"
                                // turn a value into text; "Yes/No" gives Yes/No and the other two
                                // give True/False.
                                if (format == "Yes/No" || format == "True/False" || format == "Boolean")
                                {
                                    if (format.ToString().ToLower().Contains("yes"))
                                    {
                                        cell.Value = IsTrue(cell.Value.ToString().Trim()) ? "Yes" : "No";
                                    }
                                    else
                                    {
                                        cell.Value = IsTrue(cell.Value.ToString().Trim()) ? "True" : "False";
                                    }
                                }
                                else
                                {
                                    // For numeric columns the field's format is used as the Excel
                                    // number format; other types keep their raw value with no
                                    // format.
                                    if (cell.Value.GetType() != typeof(DBNull) && format != null)
                                    {
                                        if ((originalType == typeof(Int16) || originalType == typeof(Int32) || originalType == typeof(Int64) || originalType == typeof(Double) || originalType == typeof(Decimal) || originalType == typeof(Single)))
                                        {
                                            cell.Style.Numberformat.Format = format;
                                            if (format.IndexOf("%") > -1)
                                            {
                                                // Excel percent formats multiply by 100, so a stored
                                                // 25 is written as 0.25 to show as 25%.
                                                cell.Value = Convert.ToDouble(dt.Rows[rowNum - 1][colNum - 1]) / 100;
                                            }
                                            else
                                            {
                                                cell.Value = dt.Rows[rowNum - 1][colNum - 1];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Totals go in the row just below the data (data rows + 2); the loop runs only
                    // when the grid has a footer row.
                    for (int colNum = 1; summaryGridView.FooterRow != null && colNum <= iColCount; colNum++)
                    {
                        GridViewRow dataRow = summaryGridView.FooterRow;
                        ExcelRange cell = ws.Cells[iRowCount + 2, colNum];
                        // A GridView renders an empty cell as &nbsp;, so that text is treated as
                        // no total.
                        string aggregate = dataRow.Cells[colNum - 1].Text.ToString().Trim() == "&nbsp;" ? string.Empty : dataRow.Cells[colNum - 1].Text.ToString().Trim();
                        var propertyName = dt.Columns[colNum - 1].ColumnName;
                        string aggregateFormat = globalExportFields.FirstOrDefault(s => s.t == propertyName).f;
                        Type originalType = dt.Columns[colNum - 1].DataType;
                        if (!string.IsNullOrEmpty(aggregate) && aggregateFormat != null)
                        {
                            if ((originalType == typeof(Int16) || originalType == typeof(Int32) || originalType == typeof(Int64) || originalType == typeof(Double) || originalType == typeof(Decimal) || originalType == typeof(Single)))
                            {
                                cell.Style.Numberformat.Format = aggregateFormat;
                                // The footer text is parsed as a double and converted to the
                                // column's type, so a total of 1234.5 in an Int32 column is stored
                                // as 1234.
                                cell.Value = Convert.ChangeType(Convert.ToDouble(aggregate), originalType);
                                continue;
                            }
                        }
                        // Totals for non-numeric columns, or with no format, are written as plain
                        // text.
                        cell.Value = aggregate;
                    }

                    // Borders cover the title row and data rows only; the totals row is left
                    // without borders.
                    ExcelRange rg = ws.Cells[1, 1, iRowCount + 1, iColCount];
                    rg.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    rg.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    rg.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    rg.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    ws.Cells.AutoFitColumns();

                    ws.View.PageLayoutView = true;
                    ws.View.ShowGridLines = false;
                    ws.View.ShowHeaders = true;
                    ws.DefaultRowHeight = 16;
                    // The paper size is picked by GetExcelPageSize from the table and worksheet.
                    ws.PrinterSettings.PaperSize = GetExcelPageSize(dt, ref ws);
                    ws.PrinterSettings.FitToPage = true;
                    // One page wide and FitToHeight 0 lets Excel use as many pages as the rows
                    // need.
                    ws.PrinterSettings.FitToWidth = 1;
                    ws.PrinterSettings.FitToHeight = 0;
                    // Row 1 is repeated at the top of every printed page.
                    ws.PrinterSettings.RepeatRows = new ExcelAddress(1, 1, 1, ExcelPackage.MaxColumns);
                    using (var exportData = new MemoryStream())
                    {
                        HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        // The file name is passed through the file-name and CR/LF checks before it
                        // goes into the header.
                        HttpContext.Current.Response.AddHeader("content-disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(filename)));
                        // The package is saved to memory first, then copied to the response
                        // stream, so the response gets the whole file.
                        excelPackage.SaveAs(exportData);
                        exportData.WriteTo(HttpContext.Current.Response.OutputStream);

                        HttpContext.Current.Response.Flush();
                        // Flush sends the file, and End stops the rest of the request from writing
                        // to the response.
                        HttpContext.Current.Response.End();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is thrown again as a new exception with its message prefixed by
                // "ExportToExcel:".
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }
        }
    }
}
