/*
 * Turns a DataTable into a Word download. It renders the table as an HTML grid and writes it into
 * the current HTTP response, together with a title, a summary footer and a list of the active
 * filters. The table is first trimmed and its columns renamed, then bound to a GridView. The
 * grid's footer is filled from the class-level summaryData JSON, using the aggregates and display
 * formats sent with the export request. After the grid, an HTML table lists the filters, titled
 * from the FilterFields JSON, and the response is flushed and ended.
 */
using braneTra.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using System.Net.Http.Formatting.Parsers;
using Newtonsoft.Json;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Common;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Web.Http.ModelBinding;


namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {


        /// <summary>
        /// Needs a live HttpContext.Current and a non-null export.Parameter. Any exception raised
        /// inside, including a missing summary key, is rethrown as a new Exception with the
        /// original as its inner exception.
        /// </summary>
        public static void SearchScreenToWord(this DataTable dt, ExportEntity export)
        {
            try
            {
                // NAME OF THE FILE                
                string name = export.Name;
                // Null or empty values become "", so later code always gets a string. For
                // filterFields this means the null test in the filter section always passes and
                // only its length decides the branch.
                string fields = string.IsNullOrEmpty(export.Fields) ? "" : export.Fields;
                string filterFields = string.IsNullOrEmpty(export.FilterFields) ? "" : export.FilterFields;
                var filters = export.Parameter.filter;
                string[] separators = new string[] { "|^|" };// separates multiple filter values

                // Only the file name has invalid characters replaced; the raw name is still used
                // as the heading written into the body.
                string filename = string.Format("{0}.doc", ReplaceInvalidFileNameCharaters(name));

                // REMOVE THE SELCETDROWKEYS COLUMN IF EXISTS.
                if (!string.IsNullOrEmpty(export.SelectedRowsKey) && dt.Columns.IndexOf(export.SelectedRowsKey) > -1)
                {
                    // The column is removed from the caller's own DataTable, since dt is the
                    // object passed in, so it does not show up as a grid column.
                    dt.Columns.Remove(export.SelectedRowsKey);
                }

                DataTableExtension.ToStandardColumnName(dt, fields);

                //export - gridState fields.
                dynamic fieldsList = JsonConvert.DeserializeObject<dynamic>(fields);
                // Assigned to the class-level field before DataBind, which raises RowDataBound
                // once per row, so ExportGridRowDataBound runs with this list already in place.
                globalExportFields = fieldsList as IEnumerable<dynamic>;


                StringWriter sw = new StringWriter();
                System.Web.UI.HtmlTextWriter hw = new System.Web.UI.HtmlTextWriter(sw);

                System.Web.UI.WebControls.GridView gridView = new System.Web.UI.WebControls.GridView();
                gridView.DataSource = dt;
                // The footer must be shown so that FooterRow exists when the summary cells are
                // written below.
                gridView.ShowFooter = true;
                gridView.GridLines = System.Web.UI.WebControls.GridLines.None;
                gridView.RowDataBound += ExportGridRowDataBound;
                gridView.DataBind();


                // summaryData maps column keys to aggregate values; when it is empty the footer
                // stays blank.
                if (!string.IsNullOrEmpty(summaryData))
                {
                    IEnumerable<dynamic> fieldTable = fieldsList as IEnumerable<dynamic>;
                    Dictionary<string, Object> dictSummary = JsonConvert.DeserializeObject<Dictionary<string, Object>>(summaryData);

                    // Aggregates are ':'-separated entries whose part before the first '|' is the
                    // column key. For example, "Amount|sum:Qty|avg" yields the keys Amount and
                    // Qty.
                    foreach (string agg in export.Parameter.aggregates.Split(':'))
                    {
                        string[] aggItem = agg.Split('|');

                        if (aggItem.Length > 0 && !string.IsNullOrEmpty(aggItem[0].ToString()))
                        {
                            string columnName = aggItem[0];
                            // The dictionary indexer throws if the key is absent, which ends the
                            // whole export through the catch block.
                            dynamic columnValue = dictSummary[columnName];

                            if (!(string.IsNullOrEmpty(columnValue.ToString()) || string.IsNullOrWhiteSpace(columnValue.ToString())))
                            {
                                // Each field entry carries c (the column key), t (the column name
                                // in dt) and f (the display format).
                                string fieldName = fieldTable.FirstOrDefault(s => s.c == columnName).t;// FieldName
                                string displayFormat = fieldTable.FirstOrDefault(s => s.c == columnName).f;

                                if (!string.IsNullOrEmpty(fieldName))
                                {
                                    int index = dt.Columns[fieldName].Ordinal;

                                    if (index >= 0)
                                    {
                                        if (!string.IsNullOrEmpty(displayFormat))
                                        {
                                            // Formats containing % or + pass the raw value into
                                            // the GetFormat pattern. Other formats first format
                                            // the value with the $ removed: "$#,##0.00" becomes
                                            // "#,##0.00", which turns 1234.5 into 1,234.50 under a
                                            // US culture.
                                            if (Convert.ToString(displayFormat).IndexOf("%") > -1 || Convert.ToString(displayFormat).IndexOf("+") > -1)
                                            {
                                                gridView.FooterRow.Cells[index].Text = string.Format(GetFormat(displayFormat), columnValue);
                                            }
                                            else
                                            {
                                                gridView.FooterRow.Cells[index].Text = string.Format(GetFormat(displayFormat), columnValue.ToString(displayFormat.Replace("$", "")));
                                            }
                                        }
                                        else
                                        {
                                            gridView.FooterRow.Cells[index].Text = columnValue.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The grid HTML is captured in sw here and written to the response only after the
                // heading.
                gridView.RenderControl(hw);
                HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(filename)));
                HttpContext.Current.Response.Write(Sanitize.ValidateHtml("<font style='font-size:15.0pt; font-family:Calibri;'>" + name + "</font><BR/><BR/>"));
                HttpContext.Current.Response.Write(sw.ToString());
                HttpContext.Current.Response.Write("<br><Table border='0' style='font-size:11.0pt; font-family:Calibri; background:white;'>");
                // The first row pairs the "Filter by:" label with the client's date and time.
                HttpContext.Current.Response.Write(Sanitize.ValidateHtml("<TR><TD width='400'>Filter by:</TD><TD width='200'>" + export.ClientDateTime + "</TD></TR>"));

                if (filterFields != null && filterFields.Count() > 0 && filters != null)
                {
                    fieldsList = JsonConvert.DeserializeObject<dynamic>(filterFields);
                    IEnumerable<dynamic> fieldTable = fieldsList as IEnumerable<dynamic>;

                    foreach (var filter in filters)
                    {
                        if (filter.c != null)
                        {
                            // A column key containing "|^|" marks a filter across all columns; it
                            // is written once, with its value only.
                            if (filter.c.IndexOf("|^|") > -1)
                            {
                                HttpContext.Current.Response.Write("<TR><TD width='400'>All Column " + GetConditionValue(filter) + " '" + HttpUtility.HtmlEncode(Convert.ToString(filter.v)) + "'</TD></TR>");
                            }
                            else if (filter.c != export.SelectedRowsKey)
                            {
                                // Filters whose key has no entry in the filter field list are
                                // skipped, and the selected-rows key never reaches this lookup.
                                dynamic filterField = fieldTable.FirstOrDefault(s => s.c == filter.c);
                                if (filterField != null)
                                {
                                    dynamic fieldTitle = filterField.t;

                                    // a filter may hold multiple values
                                    if (filter.v.IndexOf("|^|") > -1)
                                    {
                                        // A trailing separator is dropped before splitting. For
                                        // example, "A|^|B|^|" becomes "A|^|B", which gives
                                        // ["A","B"] and writes two rows.
                                        string[] filterValues = (filter.v.EndsWith("|^|") ? filter.v.Substring(0, filter.v.LastIndexOf("|^|")) : filter.v).Split(separators, StringSplitOptions.None);

                                        for (int i = 0; i < filterValues.Length; i++)
                                        {
                                            HttpContext.Current.Response.Write("<TR><TD width='400'>" + HttpUtility.HtmlEncode(Convert.ToString(fieldTitle)) + " " + GetConditionValue(filter) + " '" + HttpUtility.HtmlEncode(filterValues[i].ToString()) + "'</TD></TR>");
                                        }
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Write("<TR><TD width='400'>" + HttpUtility.HtmlEncode(Convert.ToString(fieldTitle)) + " " + GetConditionValue(filter) + " '" + HttpUtility.HtmlEncode(Convert.ToString(filter.v)) + "'</TD></TR>");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (filters != null && filters.ToList().Count > 0)
                {
                    // Without a filter field list only the first filter is examined, and it is
                    // shown only if it is an all-column filter.
                    var filter = filters.FirstOrDefault();

                    if (filter != null)
                    {
                        if (filter.c != null && filter.c.IndexOf("|^|") > -1)
                        {
                            HttpContext.Current.Response.Write("<TR><TD colspan='2'>All Column " + GetConditionValue(filter) + " '" + HttpUtility.HtmlEncode(Convert.ToString(filter.v)) + "'</TD></TR>");
                        }
                    }
                }
                else
                {
                    // N/A appears when filters is null, or when filterFields is empty and filters
                    // has no entries. A field list with an empty filter set writes no rows at all.
                    HttpContext.Current.Response.Write("<TR><TD width='400'>N/A</TD><TD></TD></TR>");
                }

                HttpContext.Current.Response.Write("</Table>");

                HttpContext.Current.Response.ContentType = "application/vnd.ms-word";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(filename)));
                // Flush sends everything written so far, and End stops the request so that no
                // further page output is appended to the document.
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // The message is kept and the original exception is attached as the inner
                // exception.
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
