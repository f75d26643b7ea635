/*
 * Builds a PDF from a DataTable of search results and streams it to the current HTTP response as a
 * download. The table is first bound to a GridView with the shared row-bound handler, and footer
 * totals are filled from the shared summaryData string through the export's aggregates list. Cell
 * text is mostly taken from the raw DataTable and reformatted per column using the Fields JSON
 * entries (c, t, f), which are kept in the shared globalExportFields along with globalNumberFormat
 * and globalDateFormat, all assigned before the grid is bound. A three-part page header and a
 * "Filter by:" table are handed to a page-event listener, and the bottom margin is sized from the
 * filter row count. Any exception is rethrown wrapped, keeping its message.
 */
using Microsoft.CSharp;
using Newtonsoft.Json;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        public static void SearchScreenToPdf(this DataTable dt, ExportEntity export)
        {
            try
            {
                // The title is used both for the download file name and for the left cell of the
                // page header.
                string title = export.Name;
                string Fields = string.IsNullOrEmpty(export.Fields) ? "" : export.Fields;
                string FilterFields = string.IsNullOrEmpty(export.FilterFields) ? "" : export.FilterFields;
                var filters = export.Parameter.filter;
                // "|^|" is the delimiter used in filter values and columns: in a column it marks
                // an all-column search, and in a value it separates multiple values.
                string[] separators = new string[] { "|^|" };
                string pdfFilename = string.Format("{0}.pdf", (ReplaceInvalidFileNameCharaters(title)));
                globalNumberFormat = export.GlobalNumberFormat;
                globalDateFormat = export.GlobalDateFormat;
                // The selection-key column is dropped so it is neither rendered nor exported;
                // IndexOf gives -1 when the column is absent, so nothing is removed then.
                if (!string.IsNullOrEmpty(export.SelectedRowsKey) && dt.Columns.IndexOf(export.SelectedRowsKey) > -1)
                {
                    dt.Columns.Remove(export.SelectedRowsKey);
                }
                // From here on, columns are looked up by each field's t value, both for footer
                // totals and for per-cell formats.
                DataTableExtension.ToStandardColumnName(dt, Fields);

                // The Fields JSON is read as a list of objects whose c, t and f members are used
                // below; it is stored in shared state so the row loop can look up formats.
                globalExportFields = JsonConvert.DeserializeObject<dynamic>(Fields) as IEnumerable<dynamic>;

                GridView gv = new GridView()
                {
                    DataSource = dt
                };
                // ShowFooter makes the grid create a FooterRow, which the totals below write into
                // and the PDF footer later reads.
                gv.ShowFooter = true;
                // The handler is attached before DataBind so it runs for every bound row,
                // including the header and footer.
                gv.RowDataBound += ExportGridRowDataBound;
                gv.DataBind();
                if (!string.IsNullOrEmpty(summaryData))
                {
                    IEnumerable<dynamic> fields = JsonConvert.DeserializeObject<dynamic>(Fields) as IEnumerable<dynamic>;
                    // summaryData is read as a JSON object keyed by each field's c value.
                    Dictionary<string, object> sum = JsonConvert.DeserializeObject<Dictionary<string, object>>(summaryData);
                    // Aggregates are colon-separated entries whose first pipe-separated part is
                    // the column key; for example "A|x:B|y" processes columns A and B.
                    foreach (string aggregate in export.Parameter.aggregates.Split(':'))
                    {
                        var config = aggregate.Split('|');
                        if (config.Length > 0 && !string.IsNullOrEmpty(config[0].ToString()))
                        {
                            string columnName = config[0];
                            // A key that is missing from summaryData throws here, and the outer
                            // catch rethrows it.
                            dynamic total = sum[columnName];
                            if (!string.IsNullOrEmpty(total.ToString()) && !string.IsNullOrWhiteSpace(total.ToString()))
                            {
                                // The footer field is matched on c, and its display name t then
                                // locates the DataTable column and the footer cell at the same
                                // ordinal.
                                var footerField = fields.FirstOrDefault(s => s.c == columnName);
                                string footerName = footerField.t;
                                string format = footerField.f;
                                if (!string.IsNullOrEmpty(footerName))
                                {
                                    int columnIndex = dt.Columns[footerName].Ordinal;
                                    if (columnIndex >= 0)
                                    {
                                        if (!string.IsNullOrEmpty(format))
                                        {
                                            // Formats containing "%" or "+" pass the raw total to
                                            // the GetFormat pattern; other formats first format
                                            // the total with "$" removed, then wrap the result in
                                            // the pattern.
                                            if (Convert.ToString(format).IndexOf("%") > -1 || Convert.ToString(format).IndexOf("+") > -1)
                                            {
                                                TableCell tableCellValue = gv.FooterRow.Cells[columnIndex];
                                                tableCellValue.Text = string.Format(GetFormat(format), total);
                                            }
                                            else
                                            {
                                                TableCell tableCellValue = gv.FooterRow.Cells[columnIndex];
                                                tableCellValue.Text = string.Format(GetFormat(format), total.ToString(format.Replace("$", "")));
                                            }
                                        }
                                        else
                                        {
                                            TableCell tableCellValue = gv.FooterRow.Cells[columnIndex];
                                            tableCellValue.Text = total.ToString();
                                        }
                                        // Separators are swapped through an "@" placeholder, so
                                        // "1,234.50" becomes "1.234,50"; a direct swap would turn
                                        // every separator into the same character.
                                        if (globalNumberFormat == "1.234.567,89")
                                        {
                                            gv.FooterRow.Cells[columnIndex].Text = gv.FooterRow.Cells[columnIndex].Text.Replace(",", "@").Replace(".", ",").Replace("@", ".");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Every column gets the same width value, so the table's space is divided equally.
                int pdfColumnSize = GetPdfPageColumnSize(dt, dt.Columns.Count);
                Document doc = new Document(GetPdfPageSize(dt));
                PdfPTable pdfTable = new PdfPTable(dt.Columns.Count);
                // Locking TotalWidth to the page width makes the relative widths below resolve
                // against the full page.
                pdfTable.TotalWidth = doc.PageSize.Width;
                pdfTable.LockedWidth = true;
                List<float> widths = new List<float>();
                // Column count comes from the first grid row, or from the table when there are no
                // rows.
                int columnCount = gv.Rows.Count > 0 ? gv.Rows[0].Cells.Count : dt.Columns.Count;
                int rowCount = gv.Rows.Count;
                GridViewRow headerRow = gv.HeaderRow;
                // Add header Column
                for (int i = 1; i <= columnCount; i++)
                {
                    // The loop index is 1-based, so i - 1 addresses the cell; header text comes
                    // from the grid header if it exists, otherwise from the column name.
                    PdfPCell pdfCell = new PdfPCell(new Phrase(headerRow != null ? headerRow.Cells[i - 1].Text : dt.Columns[i - 1].ColumnName));
                    pdfCell.BorderWidth = 1.0F;
                    pdfTable.AddCell(pdfCell);
                    widths.Add(pdfColumnSize);
                }
                Rectangle rectangle = new Rectangle(doc.PageSize);
                float[] pdfsizeInPer = widths.ToArray();
                pdfTable.SetWidthPercentage(pdfsizeInPer, rectangle);
                pdfTable.SetWidths(pdfsizeInPer);
                // Add Rows
                for (int rows = 0; rows < rowCount; rows++)
                {
                    for (int cols = 0; cols < columnCount; cols++)
                    {
                        GridViewRow gridViewRow = gv.Rows[rows];
                        // Cell text is read from the DataTable rather than the grid, except in the
                        // date branch, which uses the grid's rendered text.
                        string value = dt.Rows[rows][cols].ToString().Trim();
                        PdfPCell pdfCell = new PdfPCell(new Phrase(value));
                        var columnName = dt.Columns[cols].ColumnName;
                        Type columnType = dt.Columns[cols].DataType;
                        IEnumerable<dynamic> exportFields = globalExportFields;
                        // Fields are matched on their display name t, which must match the renamed
                        // column names.
                        var field = exportFields.FirstOrDefault(s => s.t == columnName);
                        string col_format = field.f;
                        DateTime parsedDate;
                        // When parsing fails, parsedDate stays DateTime.MinValue, which is the
                        // test used in the date branch below.
                        DateTime.TryParse(value, out parsedDate);
                        // An 8-character numeric value in an "m/d/y" column is read as yyyyMMdd:
                        // the first four digits are the year, the next two the month and the last
                        // two the day.
                        if (col_format != null && col_format.ToLower().Trim() == "m/d/y" && dt.Rows[rows][cols].ToString().Length == 8)
                        {
                            if (columnType == typeof(short) || columnType == typeof(int) || columnType == typeof(long) || columnType == typeof(double) || columnType == typeof(decimal) || columnType == typeof(float))
                            {
                                try
                                {
                                    value = dt.Rows[rows][cols].ToString();
                                    int intYear = Convert.ToInt32(value.Substring(0, 4));
                                    int intMonth = Convert.ToInt32(value.Substring(4, 2));
                                    int intDay = Convert.ToInt32(value.Substring(6, 2));
                                    DateTime newDate = new DateTime(intYear, intMonth, intDay);
                                    col_format = GetDateTimeFormat(col_format);
                                    // The date part of the column's pattern is replaced by the
                                    // global date format when one is set.
                                    col_format = export.GlobalDateFormat != null ? ReplaceDateWithGlobalDateFormat(col_format) : col_format;
                                    pdfCell = new PdfPCell(new Phrase(newDate.ToString(col_format)));
                                }
                                catch (Exception)
                                {
                                }
                                // When the conversion fails, the empty catch leaves the cell made
                                // earlier from the raw value, and continue skips the rest of the
                                // formatting for this cell.
                                pdfTable.AddCell(pdfCell);
                                continue;
                            }
                        }
                        // Any value that parses as a date takes the grid's rendered text, even in
                        // a non-date column, and the grid's "&nbsp;" placeholder for empty cells
                        // is printed as blank.
                        if (columnType == typeof(DateTime) || parsedDate != DateTime.MinValue)
                        {
                            pdfCell = new PdfPCell(new Phrase(gridViewRow.Cells[cols].Text.ToString().Trim() == "&nbsp;" ? string.Empty : gridViewRow.Cells[cols].Text.ToString().Trim()));
                        }
                        else if (col_format == "Yes/No" || col_format == "True/False" || col_format == "Boolean")
                        {
                            if (col_format.ToString().ToLower().Contains("yes"))
                            {
                                pdfCell = new PdfPCell(new Phrase(IsTrue(value) ? "Yes" : "No"));
                            }
                            else
                            {
                                pdfCell = new PdfPCell(new Phrase(IsTrue(value) ? "True" : "False"));
                            }
                        }
                        else if (!string.IsNullOrEmpty(value) && col_format != null)
                        {
                            if (columnType == typeof(short) || columnType == typeof(int) || columnType == typeof(long) || columnType == typeof(double) || columnType == typeof(decimal) || columnType == typeof(float))
                            {
                                string _val = string.Empty;
                                // Percent formats divide by 100 first because .NET's "%" specifier
                                // multiplies by 100; for example, 12.5 with "0.00%" becomes 0.125
                                // and prints as "12.50%".
                                if (col_format.IndexOf("%") > -1)
                                {
                                    _val = (Convert.ToDouble(dt.Rows[rows][cols]) / 100).ToString(col_format);
                                }
                                else
                                {
                                    _val = Convert.ToDouble(dt.Rows[rows][cols]).ToString(col_format);
                                }
                                if (globalNumberFormat == "1.234.567,89")
                                {
                                    _val = _val.Replace(",", "@").Replace(".", ",").Replace("@", ".");
                                }
                                pdfCell = new PdfPCell(new Phrase(_val));
                                // Right alignment is used for all numeric cells and
                                // the matching footer cells.
                                pdfCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                        }
                        pdfTable.AddCell(pdfCell);
                    }
                }
                // Add Footer
                for (int cols = 0; cols < columnCount; cols++)
                {
                    Type columnType = dt.Columns[cols].DataType;
                    GridViewRow footerRow = gv.FooterRow;
                    var footerCell = new PdfPCell(new Phrase(footerRow == null || footerRow.Cells[cols].Text.ToString().Trim() == "&nbsp;" ? string.Empty : footerRow.Cells[cols].Text.ToString().Trim()));
                    // Numeric footer cells are right-aligned to line up with the numeric data
                    // cells above them.
                    if (columnType == typeof(short) || columnType == typeof(int) || columnType == typeof(long) || columnType == typeof(double) || columnType == typeof(decimal) || columnType == typeof(float))
                    {
                        footerCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    }
                    pdfTable.AddCell(footerCell);
                }

                // Add Table Header
                PdfPTable pageHeaderTable = new PdfPTable(3);
                int pageHeaderColumnSize = GetPdfPageColumnSize(dt, 3);
                PdfPCell pageHeaderCell = new PdfPCell(new Phrase(title, FontFactory.GetFont("Calibri", 15f)));
                pageHeaderCell.HorizontalAlignment = Element.ALIGN_LEFT;
                pageHeaderCell.Border = Rectangle.NO_BORDER;
                pageHeaderTable.AddCell(pageHeaderCell);

                pageHeaderCell = new PdfPCell(new Phrase(export.CompanyName.Trim(), FontFactory.GetFont("Calibri", 15f)));
                pageHeaderCell.HorizontalAlignment = Element.ALIGN_CENTER;
                pageHeaderCell.Border = Rectangle.NO_BORDER;
                pageHeaderTable.AddCell(pageHeaderCell);

                pageHeaderCell = new PdfPCell(new Phrase(export.ClientDateTime, FontFactory.GetFont("Calibri", 11f)));
                pageHeaderCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                pageHeaderCell.Border = Rectangle.NO_BORDER;
                pageHeaderTable.AddCell(pageHeaderCell);
                pdfsizeInPer = new float[] { pageHeaderColumnSize, pageHeaderColumnSize, pageHeaderColumnSize };
                pageHeaderTable.TotalWidth = doc.PageSize.Width;
                pageHeaderTable.LockedWidth = true;
                pageHeaderTable.SetWidthPercentage(pdfsizeInPer, rectangle);
                pageHeaderTable.SetWidths(pdfsizeInPer);

                // The filter table has a single column; its first row is always the "Filter by:"
                // label.
                int filterColumnSize = GetPdfPageColumnSize(dt, 1);
                PdfPCell filterCell = new PdfPCell(new Phrase("Filter by:", FontFactory.GetFont("Calibri")));
                PdfPTable filterTable = new PdfPTable(1);
                filterCell.Border = Rectangle.NO_BORDER;
                filterTable.AddCell(filterCell);
                if (!string.IsNullOrEmpty(FilterFields) && FilterFields.Count() > 0 && filters != null)
                {
                    IEnumerable<dynamic> optionSelect = JsonConvert.DeserializeObject<dynamic>(FilterFields) as IEnumerable<dynamic>;
                    foreach (SearchFilter filter in filters)
                    {
                        if (filter.c != null)
                        {
                            // A column containing "|^|" marks an all-column search, which is
                            // printed as "All Column" with its condition and value.
                            if (filter.c.IndexOf("|^|") > -1)
                            {
                                filterCell = new PdfPCell(new Phrase("All Column " + GetConditionValue(filter) + " '" + filter.v + "'"));
                                filterCell.Border = Rectangle.NO_BORDER;
                                filterTable.AddCell(filterCell);
                                continue;
                            }
                            // Filters on the selection-key column are not listed, just as that
                            // column is removed from the table.
                            if (filter.c == export.SelectedRowsKey)
                            {
                                continue;
                            }
                            // Only filters whose column c matches an entry in FilterFields are
                            // printed, using that entry's display name t.
                            var config = optionSelect.FirstOrDefault(s => s.c == filter.c);
                            if (config != null)
                            {
                                var columnDisplayValue = config.t;
                                if (filter.v.IndexOf("|^|") > -1)
                                {
                                    // A trailing delimiter is removed before splitting so no empty
                                    // entry is printed; for example, "a|^|b|^|" gives "a" and "b",
                                    // one line each.
                                    string[] subFilter = (filter.v.EndsWith("|^|") ? filter.v.Substring(0, filter.v.LastIndexOf("|^|")) : filter.v).Split(separators, StringSplitOptions.None);
                                    for (int valueIndex = 0; valueIndex < subFilter.Length; valueIndex++)
                                    {
                                        filterCell = new PdfPCell(new Phrase(columnDisplayValue.ToString() + " " + GetConditionValue(filter) + " '" + subFilter[valueIndex].ToString() + "'"));
                                        filterCell.Border = Rectangle.NO_BORDER;
                                        filterTable.AddCell(filterCell);
                                    }
                                }
                                else
                                {
                                    filterCell = new PdfPCell(new Phrase(columnDisplayValue.ToString() + " " + GetConditionValue(filter) + " '" + filter.v + "'"));
                                    filterCell.Border = Rectangle.NO_BORDER;
                                    filterTable.AddCell(filterCell);
                                }
                            }
                        }
                    }
                }
                else if (filters != null && filters.ToList().Count() > 0)
                {
                    SearchFilter firstFilter = filters.FirstOrDefault();
                    if (firstFilter != null && firstFilter.c != null && firstFilter.c.IndexOf("|^|") > -1)
                    {
                        filterCell = new PdfPCell(new Phrase(string.Format("All Column {0} '{1}'", GetConditionValue(firstFilter), firstFilter.v)));
                        filterCell.Border = Rectangle.NO_BORDER;
                        filterTable.AddCell(filterCell);
                    }
                }
                else
                {
                    // "N/A" is shown when there are no filter field settings or the search carries
                    // no filter list.
                    filterCell = new PdfPCell(new Phrase("N/A"));
                    filterCell.Border = Rectangle.NO_BORDER;
                    filterTable.AddCell(filterCell);
                }
                pdfsizeInPer = new float[] { filterColumnSize };
                filterTable.TotalWidth = doc.PageSize.Width;
                filterTable.LockedWidth = true;
                filterTable.SetWidthPercentage(pdfsizeInPer, rectangle);
                filterTable.SetWidths(pdfsizeInPer);

                // The writer is bound to the response stream before Open, so the PDF bytes go
                // directly into the HTTP response.
                PdfWriter writer = PdfWriter.GetInstance(doc, HttpContext.Current.Response.OutputStream);
                // The top margin of 60 leaves room for the page header; the bottom margin is 18
                // per filter row plus 10, so the label plus two filters (3 rows) gives 64.
                doc.SetMargins(15, 15, 60, (filterTable.Rows.Count * 18) + 10); // Set line height base on filter by rows.
                doc.Open();
                HttpContext.Current.Response.ContentType = "application/pdf";
                // The file name is validated and stripped of CR/LF before it is placed in the
                // header.
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(pdfFilename)));
                // The listener receives the page header table and the filter table; the margins
                // set above leave room for them at the top and bottom of each page.
                HeaderFooterPdfPageListener pageEvents = new HeaderFooterPdfPageListener();
                pageEvents.TableFooter = filterTable;
                pageEvents.TableHeader = pageHeaderTable;
                writer.PageEvent = pageEvents;
                // The whole data table is added in one call, and Close finishes the document
                // before the response is flushed.
                doc.Add(pdfTable);
                doc.Close();
                doc.Dispose();
                // Flush sends the buffered PDF, and End stops further output to the response.
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // The wrapping exception keeps the original message, with the caught exception as
                // its inner exception.
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
