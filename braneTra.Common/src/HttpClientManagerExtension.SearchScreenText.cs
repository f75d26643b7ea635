/*
 * Builds a tab-separated text export of a DataTable and sends it to the browser as a file
 * download. SearchScreenToTxt first sets the shared formatting fields globalNumberFormat,
 * globalDateFormat and globalExportFields from the export settings. It then renames the table's
 * columns and binds the table to a GridView with ExportGridRowDataBound attached. Numeric and
 * date-like cells are copied from the bound grid's cell text, and other cells are copied from the
 * raw table. When summaryData is set, a totals line follows the rows, then a "Filter by" section,
 * and the text is written to the current response.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

#endregion

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        /// <summary>
        /// Changes dt in place by removing the selection-key column and renaming the columns, so
        /// callers see those changes afterwards.
        /// </summary>
        public static void SearchScreenToTxt(this DataTable dt, ExportEntity export)
        {
            try
            {
                var name = export.Name;
                // A null Fields or FilterFields becomes an empty string before the parsing below.
                var fields = string.IsNullOrEmpty(export.Fields) ? "" : export.Fields;
                var filterfields = string.IsNullOrEmpty(export.FilterFields) ? "" : export.FilterFields;
                var filters = export.Parameter.filter;
                // The "|^|" delimiter has two uses: inside a filter's column it marks an
                // all-column search, and inside a filter's value it separates several values.
                var filterDel = new string[] { "|^|" };

                // The file name is the export name with invalid file-name characters replaced,
                // followed by a timestamp and ".txt".
                var reportName = string.Format("{0}_{1}.txt", ReplaceInvalidFileNameCharaters(name),
                    DateTime.Now.ToString("yyyy-MM-dd HHmmsss"));
                globalNumberFormat = export.GlobalNumberFormat;
                globalDateFormat = export.GlobalDateFormat;

                // Both checks are needed because DataColumnCollection.Remove throws for a column
                // that does not exist, and removing the key keeps it out of the header and rows.
                if (!string.IsNullOrEmpty(export.SelectedRowsKey) && dt.Columns.IndexOf(export.SelectedRowsKey) > -1)
                {
                    dt.Columns.Remove(export.SelectedRowsKey);
                }
                // Renaming happens before the header is read, so the header shows the new column
                // names.
                dt.ToStandardColumnName(fields);
                // The same parsed field list is used later to look up totals, matching entries by
                // their c key and reading the title t and format f.
                dynamic json = JsonConvert.DeserializeObject(fields);
                globalExportFields = json as IEnumerable<dynamic>;

                var gridView = new GridView { DataSource = dt, ShowFooter = true };
                gridView.RowDataBound += ExportGridRowDataBound;
                // The shared fields are assigned before DataBind, so they are already set while
                // each row is bound.
                gridView.DataBind();

                //Gets the headers
                string txtHeader = string.Join("\t", dt.Columns.OfType<DataColumn>().Select(s =>
                    string.Join("\t", new string[] { s.ColumnName }))
                        .ToArray()
                        );

                var sb = new StringBuilder();
                sb.Append(name + "\r\n\r\n");
                sb.Append(txtHeader);
                sb.Append("\r\n");

                // The column count comes from the header, so it equals dt's column count unless a
                // column name contains a tab.
                var colCount = txtHeader.Split('\t').Length;

                // Grid rows and table rows share the index i, so each grid row must line up with
                // the table row at the same position.
                for (int i = 0; i < gridView.Rows.Count; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        DateTime dto;
                        // When parsing fails, dto stays DateTime.MinValue, so any cell text that
                        // parses as a date uses the grid-text branch below.
                        DateTime.TryParse(dt.Rows[i][j].ToString(), out dto);
                        if (dt.Rows[i][j].GetType() == typeof(Int16)
                            || dt.Rows[i][j].GetType() == typeof(Int32)
                            || dt.Rows[i][j].GetType() == typeof(Int64)
                            || dt.Rows[i][j].GetType() == typeof(double)
                            || dt.Rows[i][j].GetType() == typeof(decimal)
                            || dt.Rows[i][j].GetType() == typeof(float)
                        ) //Number
                        {
                            // Numbers use the text rendered during binding rather than the raw
                            // value.
                            sb.Append(gridView.Rows[i].Cells[j].Text);
                        }
                        else if (dt.Rows[i][j].GetType() == typeof(DateTime) || dto != DateTime.MinValue)
                        {
                            sb.Append(gridView.Rows[i].Cells[j].Text);
                        }
                        else
                        {
                            // Other values, including DBNull, are appended raw without the grid's
                            // rendering.
                            sb.Append(dt.Rows[i][j]);
                        }

                        // A tab follows every cell, including the last one in a row.
                        sb.Append("\t");
                    }
                    sb.Append("\r\n");
                }

                // The totals line is written only when summaryData holds a value.
                if (!string.IsNullOrEmpty(summaryData))
                {
                    var obj = json as IEnumerable<dynamic>;
                    var totals = JsonConvert.DeserializeObject<Dictionary<string, object>>(summaryData); //totals
                    // Each ':'-separated aggregate entry begins with a column key before '|', and
                    // that key indexes the totals dictionary.
                    var aggregates = export.Parameter.aggregates.Split(':');
                    Dictionary<int, string> newValues = new Dictionary<int, string>();
                    string sValues;
                    // There is one empty slot per header column, so columns without a total still
                    // keep their position in the line.
                    for (var i = 0; i < txtHeader.Split('\t').Length; i++)
                    {
                        newValues.Add(i, ""); //fill the empty values = ""
                    }
                    for (var i = 0; i < aggregates.Length; i++)
                    {
                        var colSums = aggregates[i].Split('|');

                        if (colSums.Length == 0 || string.IsNullOrEmpty(colSums[0].ToString()))
                            continue;

                        var columnName = colSums[0];
                        dynamic valueObj = totals[columnName];
                        if (!(string.IsNullOrEmpty(valueObj.ToString()) || string.IsNullOrWhiteSpace(valueObj.ToString())))
                        {
                            // The total is placed by looking up the column's title, because the
                            // table columns now carry those titles.
                            string columnTitle = obj.FirstOrDefault(s => s.c == columnName).t;
                            string format = obj.FirstOrDefault(s => s.c == columnName).f;
                            if (!string.IsNullOrEmpty(columnTitle))
                            {
                                // IndexOf returns -1 for a title that no column carries, so the
                                // index check skips a missing column.
                                int index = dt.Columns.IndexOf(columnTitle);
                                if (index >= 0)
                                {
                                    if (!string.IsNullOrEmpty(format))
                                    {
                                        // Formats containing %, + or , are used unchanged, while
                                        // other formats have "$" removed first; for example,
                                        // "$0.00" becomes "0.00" before GetFormat wraps the
                                        // result.
                                        if (Convert.ToString(format).IndexOf("%") > -1
                                            || Convert.ToString(format).IndexOf("+") > -1
                                            || Convert.ToString(format).IndexOf(",") > -1)
                                        {
                                            newValues[index] = string.Format(GetFormat(format), valueObj.ToString(format));
                                        }
                                        else
                                        {
                                            newValues[index] = string.Format(GetFormat(format), valueObj.ToString(format.Replace("$", "")));
                                        }
                                    }
                                    else
                                    {
                                        newValues[index] = valueObj.ToString();
                                    }

                                    if (globalNumberFormat == "1.234.567,89")
                                    {
                                        newValues[index] = newValues[index].ToString().Replace(",", "@").Replace(".", ",").Replace("@", ".");
                                    }
                                }
                            }
                        }
                    }

                    // The slot values are joined with tabs, giving one line aligned under the
                    // header.
                    sValues = string.Join("\t", newValues.Values.OfType<string>().Select(s =>
                            string.Join("\t", new string[] { s.ToString() }))
                                .ToArray()
                                );
                    // Drops the trailing tab that an empty last column leaves in the joined
                    // totals.
                    sValues = sValues.EndsWith("\t") ? sValues.Substring(0, sValues.Length - 1) : sValues;
                    sb.Append("\r\n" + sValues);
                }

                sb.Append("\r\n\r\n");
                // The tabs push the client time to the right on the "Filter by" line.
                sb.Append("Filter by:\t\t\t\t\t\t\t\t" + export.ClientDateTime + "\r\n");
                // This branch writes one line per filter, using the titles from the filter field
                // definitions.
                if (filterfields != null && filterfields.Count() > 0 && filters != null)
                {
                    json = JsonConvert.DeserializeObject(filterfields);
                    var filterFieldList = json as IEnumerable<dynamic>;
                    foreach (var filter in filters)
                    {
                        if (filter.c != null)
                        {
                            // An all-column filter is written with the literal "All Column" in
                            // place of a title.
                            if (filter.c.IndexOf(filterDel[0]) > -1)
                            {
                                sb.Append("All Column" + GetConditionValue(filter) + " '" + filter.v  + "'\r\n");
                            }
                            else
                            {
                                // Filters on the selection key are not listed.
                                if (filter.c != export.SelectedRowsKey)
                                {
                                    var filterField = filterFieldList.FirstOrDefault(s => s.c == filter.c);
                                    if (filterField != null)
                                    {
                                        var title = filterField.t;
                                        if (filter.v.IndexOf(filterDel[0]) > -1)
                                        {
                                            // A trailing delimiter is removed before splitting, so
                                            // "A|^|B|^|" gives "A" and "B", each written on its
                                            // own line.
                                            var filterValues = ((filter.v.EndsWith(filterDel[0])) ? filter.v.Substring(0, filter.v.LastIndexOf(filterDel[0])) : filter.v).Split(filterDel, StringSplitOptions.None);
                                            for (int i = 0; i < filterValues.Length; i++)
                                            {
                                                sb.Append(title.ToString() + " " + GetConditionValue(filter) + " '" + filterValues[i].ToString() + "'\r\n");
                                            }
                                        }
                                        else
                                        {
                                            sb.Append(title.ToString() + " " + GetConditionValue(filter) + " '" + filter.v + "'\r\n");
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
                else if (filters != null && filters.ToList().Count > 0)
                {
                    //for single search
                    var searchFilter = filters.FirstOrDefault();
                    // Without filter field definitions, only the first filter is reported, and
                    // only when it is an all-column search.
                    if (searchFilter != null && searchFilter.c != null && searchFilter.c.IndexOf("|^|") > -1)
                    {
                        sb.Append("All Column " + GetConditionValue(searchFilter) + " '" + searchFilter.v + "' \r\n");
                    }
                }
                else
                {
                    // "N/A" is written when there are no filters.
                    sb.Append("N/A \r\n");
                }
                HttpContext.Current.Response.ContentType = "application/text";
                // The file name is checked for CR/LF characters, so it cannot break the
                // Content-Disposition header.
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(reportName)));
                // The body is HTML-validated and then decoded, so entities such as &amp; that the
                // grid text carries become plain characters in the text file.
                HttpContext.Current.Response.Write(HttpUtility.HtmlDecode(Sanitize.ValidateHtml(sb.ToString())));
                HttpContext.Current.Response.Flush();
                // Ending the response stops any further processing of the request.
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // The new exception keeps the original message and holds the original exception as
                // its inner exception.
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
