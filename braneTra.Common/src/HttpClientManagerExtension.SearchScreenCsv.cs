/*
 * Turns a search-screen DataTable into a CSV download and writes it straight to the current HTTP
 * response. Rows are bound to a GridView so that its RowDataBound handler can produce display
 * text, which is read back for date cells, while other cells come from the table itself. After the
 * header and rows come an optional summary footer, built from the static summaryData and the
 * export's aggregates string, and a "Filter by:" block listing the active filters with their field
 * titles. NeutralizeCsvFormula and QuoteCsvFilterLine escape single values along the way.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Linq;
using System.Web.UI;
using System.IO.Compression;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using Newtonsoft.Json;
namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        /// <summary>
        /// Builds the whole file in one StringBuilder and then ends the response. The file holds,
        /// in order, a title line, a blank line, the header, the data rows, an optional footer, a
        /// blank line and the filter block.
        /// </summary>
        public static void SearchScreenToCsv(this DataTable dt, ExportEntity export)
        {
            try
            {
                var name = export.Name;
                // Missing field and filter definitions become empty strings rather than null
                // before they are parsed or counted.
                var exportFields = string.IsNullOrEmpty(export.Fields) ? "" : export.Fields;
                var filterFields = string.IsNullOrEmpty(export.FilterFields) ? "" : export.FilterFields;
                var filters = export.Parameter.filter;
                // This marker joins the values of a multi-value filter and marks a filter that
                // spans all columns.
                var separators = new string[] { "|^|" };
                var clientDateTime = export.ClientDateTime;

                // The export name is made file-safe and gets a server-local timestamp appended.
                var fileName = string.Format("{0}_{1}.csv", ReplaceInvalidFileNameCharaters(name),
                                               DateTime.Now.ToString("yyyy-MM-dd HHmmsss"));

                // remove column - SelectedKeys
                if (!string.IsNullOrEmpty(export.SelectedRowsKey) && dt.Columns.IndexOf(export.SelectedRowsKey) > -1)
                {
                    // The column is dropped before the header is built, so the selection key never
                    // appears in the file.
                    dt.Columns.Remove(export.SelectedRowsKey);
                }

                // This must run before the header is built, because the header text and the
                // footer's lookup by column title both read dt.Columns afterwards.
                DataTableExtension.ToStandardColumnName(dt, exportFields);

                dynamic parsedFields = JsonConvert.DeserializeObject(exportFields);
                // Kept in a static field so that other members of the class can read the parsed
                // field list during this call.
                globalExportFields = parsedFields as IEnumerable<dynamic>;

                /* Write to csv */
                var gridView = new GridView
                {
                    DataSource = dt
                };
                gridView.ShowFooter = true;
                // The handler is attached before DataBind so that it runs for each row as the grid
                // builds its cells.
                gridView.RowDataBound += ExportGridRowDataBound;
                gridView.DataBind();
                // A column name is quoted only when it holds a comma, a quote or a line break; the
                // inner Join over one element just passes the quoted name through.
                var arrHead = dt.Columns.OfType<DataColumn>().Select(h => string.Join(",", new string[] { QuoteCsvFilterLine(h.ColumnName) })).ToArray();
                var headStr = string.Join(",", arrHead);
                var sbCsv = new StringBuilder();
                sbCsv.Append(name + "\r\n\r\n");
                sbCsv.Append(headStr);
                sbCsv.Append("\r\n");
                var columnCount = dt.Columns.Count;
                // Grid row num is read alongside dt.Rows[num], so this relies on the grid
                // producing one row per table row, in the same order.
                for (int num = 0; num < gridView.Rows.Count; num++)
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        // The raw value is used for most cells; the grid's text is taken only for
                        // date cells.
                        var val = dt.Rows[num][j];
                        Type columnType = dt.Columns[j].DataType;
                        DateTime parsedDate;
                        DateTime.TryParse(val.ToString(), out parsedDate);

                        GridViewRow gridRow = gridView.Rows[num];
                        // GridView renders an empty cell as "&nbsp;", so that text is mapped back
                        // to empty.
                        var exportStr = gridRow.Cells[j].Text.ToString().Trim() == "&nbsp;" ? string.Empty : gridRow.Cells[j].Text.ToString().Trim();

                        // Date columns, and any value that parses as a date, take the grid cell
                        // text so the file shows the date as it was displayed. A failed TryParse
                        // leaves parsedDate at DateTime.MinValue, which is what marks a non-date.
                        if (columnType == typeof(DateTime) || parsedDate != DateTime.MinValue)
                            sbCsv.Append(NeutralizeCsvFormula(exportStr));
                        else if (columnType == typeof(String))
                        {
                            // A string is first guarded against formula evaluation, then wrapped
                            // in quotes if it has a line feed, then stripped of all commas,
                            // because it is not otherwise quoted; e.g. "=1,2" becomes "'=12".
                            val = NeutralizeCsvFormula(val.ToString());
                            if (val.ToString().IndexOf("\n") > -1)
                            {
                                val = string.Format("\"{0}\"", val);
                            }
                            val = val.ToString().Replace(",", string.Empty);
                            sbCsv.Append(val);
                        }
                        else
                            sbCsv.Append(val);

                        // A separator follows every cell, so each data row ends with a trailing
                        // comma before its line break.
                        sbCsv.Append(",");
                    }
                    sbCsv.Append("\r\n");
                }

                // summaryData is a static field set outside this method; the footer is written
                // only when it holds JSON, which is parsed as a map from column name to value.
                if (!string.IsNullOrEmpty(summaryData))
                {
                    IEnumerable<dynamic> exportFieldList = parsedFields as IEnumerable<dynamic>;
                    Dictionary<string, object> summaries = JsonConvert.DeserializeObject<Dictionary<string, Object>>(summaryData);

                    // aggregates is a colon-separated list whose entries start with a column name
                    // before any pipe, e.g. "Amount|x:Qty|y" yields Amount and Qty.
                    var aggre = export.Parameter.aggregates.Split(':');
                    Dictionary<int, string> aggresStr = new Dictionary<int, string>();
                    // There is one empty slot per header column, keyed by position, so a column
                    // without an aggregate keeps an empty footer cell.
                    for (int i = 0; i < headStr.Split(',').Length; i++)
                    {
                        aggresStr.Add(i, "");
                    }

                    for (int i = 0; i < aggre.Length; i++)
                    {
                        var aggregateParts = aggre[i].Split('|');
                        if (aggregateParts.Length == 0 || string.IsNullOrEmpty(aggregateParts[0].ToString()))
                            continue;

                        string columnName = aggregateParts[0];

                        // Each named column must be a key in summaries; a blank value is skipped
                        // and its slot stays empty.
                        dynamic val = summaries[columnName];
                        if (!string.IsNullOrEmpty(val.ToString()) && !string.IsNullOrWhiteSpace(val.ToString()))
                        {
                            String columnTitle;
                            String aggregateFormat;

                            // The export field whose c matches the column gives the title t, which
                            // locates the footer slot, and the format f.
                            columnTitle = exportFieldList.FirstOrDefault(s => s.c == columnName).t;
                            aggregateFormat = exportFieldList.FirstOrDefault(s => s.c == columnName).f;

                            if (!string.IsNullOrEmpty(columnTitle))
                            {
                                var index = dt.Columns[columnTitle].Ordinal;
                                if (index >= 0)
                                {
                                    if (!string.IsNullOrEmpty(aggregateFormat))
                                    {
                                        // A format containing %, + or a comma is applied by
                                        // GetFormat to the raw value; any other format first
                                        // renders the value with that format, minus any $, and the
                                        // result then goes through GetFormat.
                                        if (Convert.ToString(aggregateFormat).IndexOf("%") > -1 || Convert.ToString(aggregateFormat).IndexOf("+") > -1 || Convert.ToString(aggregateFormat).IndexOf(",") > -1)
                                            aggresStr[index] = string.Format(GetFormat(aggregateFormat), val);
                                        else
                                            aggresStr[index] = string.Format(GetFormat(aggregateFormat), val.ToString(aggregateFormat.Replace("$", "")));
                                    }
                                    else
                                    {
                                        aggresStr[index] = val.ToString();
                                    }
                                }
                            }
                        }

                    }
                    // The slots are joined in dictionary order, and one trailing comma is trimmed,
                    // which happens when the last slot is empty.
                    var footStr = string.Join(",", aggresStr.Values.OfType<string>().Select(s => string.Join(",", new string[] { s.ToString() })).ToArray());
                    footStr = footStr.EndsWith(",") ? footStr.Substring(0, footStr.Length - 1) : footStr;
                    sbCsv.Append("\r\n" + footStr);
                }

                sbCsv.Append("\r\n\r\n");
                // The client's date-time follows eight empty cells on the same line as the label.
                sbCsv.Append("Filter by:,,,,,,,," + clientDateTime + "\r\n");
                // Count() here counts the characters of the JSON string, so this branch needs
                // non-empty filter field definitions and a non-null filter list.
                if (filterFields != null && filterFields.Count() > 0 && filters != null)
                {
                    parsedFields = JsonConvert.DeserializeObject(filterFields);
                    var filterFieldList = parsedFields as IEnumerable<dynamic>;
                    foreach (var filter in filters)
                    {
                        if (filter.c != null)
                        {
                            // A column name that contains the marker means the filter spans all
                            // columns, so it is written as a single "All Column" line with no
                            // field title.
                            if (filter.c.IndexOf("|^|") > -1)
                            {
                                sbCsv.Append(QuoteCsvFilterLine(Convert.ToString("All Column" + GetConditionValue(filter) + " '" + filter.v + "'")) + "\r\n");
                            }
                            else
                            {
                                // Filters on the selection key column are left out, and so are
                                // filters whose column has no entry in the filter field list.
                                if (filter.c != export.SelectedRowsKey)
                                {
                                    var filterField = filterFieldList.FirstOrDefault(s => s.c == filter.c);

                                    if (filterField != null)
                                    {
                                        var fieldTitle = filterField.t;
                                        if (filter.v.IndexOf("|^|") > -1)
                                        {
                                            // A multi-value filter gives one line per value once a
                                            // trailing marker is removed; e.g. "A|^|B|^|" becomes
                                            // "A|^|B" and gives lines for 'A' and 'B'.
                                            var arr = filter.v.EndsWith("|^|") ? filter.v.Substring(0, filter.v.LastIndexOf("|^|")) : filter.v;
                                            var filterValues = arr.Split(separators, StringSplitOptions.None);
                                            for (int i = 0; i < filterValues.Length; i++)
                                            {
                                                sbCsv.Append(QuoteCsvFilterLine(Convert.ToString(fieldTitle.ToString() + " " + GetConditionValue(filter) + " '" + filterValues[i].ToString() + "'")) + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            sbCsv.Append(QuoteCsvFilterLine(Convert.ToString(fieldTitle.ToString() + " " + GetConditionValue(filter) + " '" + filter.v + "'")) + "\r\n");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without filter field definitions, only the first filter is checked, and it
                    // is written only if it spans all columns; an empty or null list gives "N/A".
                    if (filters != null && filters.ToList().Count > 0)
                    {
                        var filter = filters.FirstOrDefault();
                        if (filter != null && filter.c != null && filter.c.IndexOf("|^|") > -1)
                            sbCsv.Append(QuoteCsvFilterLine(Convert.ToString("All Column " + GetConditionValue(filter) + " '" + filter.v + "' ")) + "\r\n");
                    }
                    else
                    {
                        sbCsv.Append("N/A \r\n");
                    }
                }

                HttpContext.Current.Response.ContentType = "application/text";
                // The CSV is sent as an attachment whose file name is validated and checked for
                // CR/LF before it goes into the header.
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                // Grid cell text is HTML-encoded (for example "&amp;"), so the body is decoded
                // before writing.
                HttpContext.Current.Response.Write(HttpUtility.HtmlDecode(Sanitize.ValidateHtml(sbCsv.ToString())));
                // Flush sends the buffered body, then End stops the rest of the request, so the
                // CSV is the whole response.
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // Callers get a plain Exception with the original message, and the original
                // exception as its InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Puts an apostrophe before text that starts with =, +, -, @, tab or carriage return, so
        /// spreadsheet programs show it as text instead of evaluating it; e.g. "-5" becomes "'-5",
        /// and null or empty text is returned unchanged.
        /// </summary>
        private static string NeutralizeCsvFormula(string value)
        {
            if (!string.IsNullOrEmpty(value) && "=+-@\t\r".IndexOf(value[0]) > -1)
                return "'" + value;
            return value;
        }

        /// <summary>
        /// Quotes a value that holds a comma, a quote or a line break by wrapping it in quotes and
        /// doubling any quotes inside; e.g. a "b",c becomes "a ""b"",c". Other values, including
        /// null, pass through unchanged.
        /// </summary>
        private static string QuoteCsvFilterLine(string value)
        {
            if (value != null && value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) > -1)
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
