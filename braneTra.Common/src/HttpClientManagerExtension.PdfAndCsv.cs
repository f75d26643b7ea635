/*
 * Exports a DataTable as a downloadable PDF or CSV file, written straight to the current HTTP
 * response. Each method first passes the table through ToStandardColumnName and then builds the
 * file. It then sets the content type and an attachment header with the file name run through
 * Sanitize, and flushes and ends the response. One PDF overload turns a rendered DataGrid's HTML
 * into PDF with XMLWorker; the other fills an iTextSharp PdfPTable cell by cell. The ExportEntity
 * overloads store the parsed field list in the shared globalExportFields before binding a
 * GridView, so the ExportGridRowDataBound handler and the per-column format lookups read the same
 * fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using System.IO;
using System.Web.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        public static void ToPdf(this DataTable dt, string name, string fields = "")
        {
            try
            {
                string fileName = string.Format("{0}.pdf", ReplaceInvalidFileNameCharaters(name));
                // Runs before the grid is bound, so any renaming it applies to dt is what the
                // rendered header shows.
                dt.ToStandardColumnName(fields);
                var sw = new StringWriter();
                var htw = new HtmlTextWriter(sw);
                var dg = new DataGrid();
                dg.DataSource = dt;
                dg.DataBind();
                // The grid's HTML table markup is captured in sw and handed to XMLWorker as the
                // whole PDF content.
                dg.RenderControl(htw);
                var sr = new StringReader(sw.ToString());

                var PageSize = GetPdfPageSize(dt);
                var doc = new Document(PageSize);
                // The writer targets the response stream directly, so PDF bytes go out as the
                // document is written; it has to be attached before Open.
                var writer = PdfWriter.GetInstance(doc, HttpContext.Current.Response.OutputStream);
                // Margins are left, right, top and bottom in points, and they are set before Open
                // so they apply from the first page.
                doc.SetMargins(15, 15, 60, 30);
                doc.Open();
                // Parses the XHTML table into the open document; Close then finishes the PDF into
                // the response stream.
                XMLWorkerHelper.GetInstance().ParseXHtml(writer, doc, sr);
                doc.Close();
                doc.Dispose();

                HttpContext.Current.Response.ContentType = "application/pdf";
                // The file name passes through Sanitize.ValidateFileName and ValidateCrLf before
                // it is placed in the header value.
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                HttpContext.Current.Response.Flush();
                // Ends the request once the file is sent, so nothing else is written after the
                // attachment.
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // Wraps any failure in a plain Exception with the same message, keeping the
                // original as the inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        public static void ToPdf(this DataTable dt, ExportEntity export)
        {
            try
            {
                string fileName = string.Format("{0}.pdf", ReplaceInvalidFileNameCharaters(export.Name));
                dt.ToStandardColumnName(export.Fields);
                // Must be set before DataBind, because the RowDataBound handler reads it; the JSON
                // is expected to be an array whose entries carry a column name in t and a format
                // in f.
                globalExportFields = JsonConvert.DeserializeObject(export.Fields) as IEnumerable<dynamic>;
                var sw = new StringWriter();
                var htw = new HtmlTextWriter(sw);
                var gv = new GridView();
                gv.DataSource = dt;
                gv.GridLines = GridLines.None;
                // Hooked before DataBind so it fires for every row as it binds.
                gv.RowDataBound += new GridViewRowEventHandler(ExportGridRowDataBound);
                // With no data rows, the PDF still gets its header cells.
                gv.ShowHeaderWhenEmpty = true;
                gv.DataBind();
                gv.RenderControl(htw);

                var doc = new Document(GetPdfPageSize(dt));
                PdfWriter.GetInstance(doc, HttpContext.Current.Response.OutputStream);

                // Every column gets the same relative width colSize, so the columns split the page
                // width evenly; for example, 4 columns each get a quarter.
                int colSize = GetPdfPageColumnSize(dt, dt.Columns.Count);
                var table = new PdfPTable(dt.Columns.Count);
                // The table spans the full page width, locked so that this absolute width is used
                // instead of a percentage.
                table.TotalWidth = doc.PageSize.Width;
                table.LockedWidth = true;
                var columnWidths = new List<float>();
                // Reads cells from the header row, which is shown even when the table is empty.
                int columnCount = gv.HeaderRow.Cells.Count;
                int rowCount = gv.Rows.Count;
                var headerRow = gv.HeaderRow;
                //set the headers
                for (int i = 1; i <= columnCount; i++)
                {
                    // Header cells take the text the grid produced in its header row, with a 1pt
                    // border.
                    PdfPCell cell = new PdfPCell(new Phrase(headerRow.Cells[i - 1].Text));
                    cell.BorderWidth = 1f;
                    table.AddCell(cell);
                    columnWidths.Add(colSize);
                }
                var widths = columnWidths.ToArray();
                var rect = new iTextSharp.text.Rectangle(doc.PageSize);
                // Both calls take the same array of equal values, so only the ratios between
                // columns matter.
                table.SetWidthPercentage(widths, rect);
                table.SetWidths(widths);

                // Row i of the grid and row i of dt are read together, which relies on each data
                // row binding to exactly one grid row in the same order.
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        GridViewRow row = gv.Rows[i];
                        // The raw trimmed value is the default cell text when no branch below
                        // replaces the cell.
                        string cellText = dt.Rows[i][j].ToString().Trim();
                        PdfPCell cell = new PdfPCell(new Phrase(cellText));

                        var columnName = dt.Columns[j].ColumnName;
                        var columnType = dt.Columns[j].DataType;
                        // Takes the format f of the export field whose t equals this column's
                        // name.
                        string dataformat = globalExportFields.FirstOrDefault(s => s.t == columnName).f;

                        if (!string.IsNullOrEmpty(dataformat) && (columnType == typeof(Int16) || columnType == typeof(Int32) || columnType == typeof(Int64) || columnType == typeof(double) || columnType == typeof(decimal) || columnType == typeof(float)))
                        {
                            var formattedValue = string.Empty;
                            // The .NET "%" format multiplies by 100, so dividing first keeps the
                            // stored number: 12.5 with format 0.0% becomes 0.125, shown as 12.5%.
                            if (dataformat.IndexOf("%") > -1)
                            {
                                formattedValue = (Convert.ToDouble(dt.Rows[i][j]) / 100d).ToString(dataformat);
                            }
                            else
                            {
                                formattedValue = Convert.ToDouble(dt.Rows[i][j]).ToString(dataformat);
                            }

                            // Swaps the separators through a placeholder: with comma grouping and
                            // a dot decimal, 1,234,567.89 becomes 1.234.567,89.
                            if (globalNumberFormat == "1.234.567,89")
                            {
                                formattedValue = formattedValue.Replace(",", "@").Replace(".", ",").Replace("@", ".");
                            }
                            cell = new PdfPCell(new Phrase(formattedValue));
                            // Only formatted numeric cells are right-aligned; the other cells keep
                            // the default alignment.
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (columnType == typeof(DateTime))
                        {
                            // Dates are taken from the rendered grid cell, which holds the text
                            // set during data binding; a cell left empty renders as "&nbsp;",
                            // which becomes an empty string here.
                            cell = new PdfPCell(new Phrase(row.Cells[j].Text.ToString().Trim() == "&nbsp;" ? string.Empty : row.Cells[j].Text.ToString().Trim()));
                        }
                        else if (dataformat == "Yes/No" || dataformat == "True/False" || dataformat == "Boolean")
                        {
                            // Yes/No gives Yes or No, while True/False and Boolean both give True
                            // or False, each decided by IsTrue on the raw cell text.
                            if (dataformat.ToString().ToLower().Contains("yes"))
                            {
                                cell = new PdfPCell(new Phrase(IsTrue(cellText) ? "Yes" : "No"));
                            }
                            else
                            {
                                cell = new PdfPCell(new Phrase(IsTrue(cellText) ? "True" : "False"));
                            }
                        }

                        table.AddCell(cell);
                    }
                }
                // Margins are set before Open so they apply from the first page.
                doc.SetMargins(15, 15, 60, 30);
                doc.Open();
                // The whole table is added at once, after every header and data cell has been
                // filled.
                doc.Add(table);
                doc.Close();
                doc.Dispose();

                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // Wraps any failure in a plain Exception with the same message, keeping the
                // original as the inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        public static void ToCsv(this DataTable dt, string name, string fields = "")
        {
            try
            {
                string fileName = String.Format("{0}.csv", ReplaceInvalidFileNameCharaters(name));
                dt.ToStandardColumnName(fields);
                var sb = new StringBuilder();
                // The header is the column names joined by commas; the inner Join over a single
                // name returns that name unchanged.
                var header = string.Join(",", dt.Columns.OfType<DataColumn>().Select(s => string.Join(",", new string[] { s.ColumnName })).ToArray());
                // Every comma is removed from each value before the values are joined; a value
                // containing a line break is also wrapped in double quotes so it stays one field.
                // For example, 1,200 becomes 1200.
                var items = dt.Rows.OfType<DataRow>().Select(s => string.Join(",", s.ItemArray.Select(i => (i.ToString().IndexOf("\n") > -1) ? "\"" + i.ToString().Replace(",", string.Empty) + "\"" : i.ToString().Replace(",", string.Empty).Replace(",", string.Empty)))).ToList();

                sb.Append(header);
                sb.Append("\r\n");
                // Rows are separated by CRLF, with no line break after the last row.
                sb.Append(string.Join("\r\n", items));

                HttpContext.Current.Response.ContentType = "application/text";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                // The whole text is HTML-decoded before it is written, so entities such as &amp;
                // in names or values turn into their characters.
                HttpContext.Current.Response.Write(HttpUtility.HtmlDecode(sb.ToString()));
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // Wraps any failure in a plain Exception with the same message, keeping the
                // original as the inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        public static void ToCsv(this DataTable dt, ExportEntity export)
        {
            try
            {
                string fileName = String.Format("{0}.csv", ReplaceInvalidFileNameCharaters(export.Name));
                dt.ToStandardColumnName(export.Fields);
                // Set before DataBind so the RowDataBound handler sees this export's fields.
                globalExportFields = JsonConvert.DeserializeObject(export.Fields) as IEnumerable<dynamic>;
                var gv = new GridView();
                gv.DataSource = dt;
                // The grid is bound only to run the RowDataBound handler and to count rows; the
                // CSV values are read from dt, not from the grid cells.
                gv.ShowFooter = true;
                gv.RowDataBound += new GridViewRowEventHandler(ExportGridRowDataBound);
                gv.DataBind();
                var sb = new StringBuilder();
                var header = string.Join(",", dt.Columns.OfType<DataColumn>().Select(s => string.Join(",", new string[] { s.ColumnName })).ToArray());

                sb.Append(header);
                sb.Append("\r\n");

                // This matches dt's column count as long as no column name contains a comma.
                int columnCount = header.Split(',').Length;
                int rowCount = gv.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        // The value is read from dt by row and column index, using the grid's row
                        // count as the bound.
                        var cellValue = dt.Rows[i][j];
                        // Values that contain a comma, quote or line break are quoted, with
                        // embedded quotes doubled.
                        if (cellValue.ToString().IndexOfAny(new[] { ',', '"', '\r', '\n' }) > -1)
                        {
                            cellValue = string.Format("\"{0}\"", cellValue.ToString().Replace("\"", "\"\""));
                        }
                        sb.Append(cellValue);
                        // Every value, the last included, is followed by a comma, so a row with
                        // values a and b is written as a,b, and then CRLF, and the file ends with
                        // CRLF.
                        sb.Append(",");
                    }
                    sb.Append("\r\n");
                }

                HttpContext.Current.Response.ContentType = "application/text";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                // The text is HTML-decoded before it is written, the same as in the other CSV
                // overload.
                HttpContext.Current.Response.Write(HttpUtility.HtmlDecode(sb.ToString()));
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // Wraps any failure in a plain Exception with the same message, keeping the
                // original as the inner exception.
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
