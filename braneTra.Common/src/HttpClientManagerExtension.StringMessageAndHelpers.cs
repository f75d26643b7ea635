/*
 * Chooses PDF and Excel page sizes from a table's column count, narrows a DataTable or an
 * XML-serializable object to named columns, and streams string content to the browser as Excel,
 * Word, PDF or CSV attachments. Each export method cleans export.Name with
 * ReplaceInvalidFileNameCharaters, writes the body to HttpContext.Current.Response, then flushes
 * and ends the response. The page-size helpers share the same column tiers: up to 8, 9 to 11, 12
 * to 15, and more than 15.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Mime;
using System.Text;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using System.Web;
using AutoMapper;
using FluentValidation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using System.Text.RegularExpressions;
using IdeaBlade.Core;
using Twilio;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the app domain.
        /// </summary>
        public static string summaryData = string.Empty;

        #region PDF and Excel Page Size
        /// <summary>
        /// The tier comes from dt.Columns.Count, but the divisor is columnCount. A4 uses its width
        /// because GetPdfPageSize keeps it portrait, while the rotated tiers use their height.
        /// Example: A4 is 595 points wide, so (595 - 30) / 5 = 113. A columnCount of zero gives an
        /// infinite float, which Convert.ToInt32 rejects with an OverflowException.
        /// </summary>
        public static int GetPdfPageColumnSize (DataTable dt, int columnCount)
        {
            DataColumnCollection columns = dt.Columns;

            int columnPageSize = 0;

            if (columns.Count <= 8)
            {
                columnPageSize = Convert.ToInt32((PageSize.A4.Width - 30) / columnCount);
            }
            else if (columns.Count <= 11)
            {
                columnPageSize = Convert.ToInt32((PageSize.A3.Height - 30) / columnCount);
            }
            else if (columns.Count <= 15)
            {
                columnPageSize = Convert.ToInt32((PageSize.A2.Height - 30) / columnCount);
            }
            else
            {
                columnPageSize = Convert.ToInt32((PageSize.A1.Height - 30) / columnCount);
            }

            return columnPageSize;
        }

        /// <summary>
        /// The over-15 check must come before the final return, so that only 12 to 15 columns fall
        /// through to rotated A2.
        /// </summary>
        private static Rectangle GetPdfPageSize(DataTable dt)
        {
            DataColumnCollection columns = dt.Columns;

            //Decide pdf page size by number of the columns.
            if (columns.Count <= 8)
            {
                return PageSize.A4;
            }
            if (columns.Count <= 11)
            {
                return PageSize.A3.Rotate();
            }
            if (columns.Count > 15)
            {
                return PageSize.A1.Rotate();
            }
            return PageSize.A2.Rotate();
        }

        /// <summary>
        /// Orientation is set to landscape only for the A4 and TabloidExtra tiers. The A3Transverse
        /// and A2 tiers leave the sheet's orientation as it was.
        /// </summary>
        private static ePaperSize GetExcelPageSize(DataTable dt, ref ExcelWorksheet sheet)
        {
            DataColumnCollection columns = dt.Columns;

            ePaperSize pageSize = 0;

            if (columns.Count <= 8)
            {
                pageSize = ePaperSize.A4;
                sheet.PrinterSettings.Orientation = eOrientation.Landscape;
            }
            else if (columns.Count <= 11)
            {
                pageSize = ePaperSize.A3Transverse;
            }
            else if (columns.Count <= 15)
            {
                pageSize = ePaperSize.A2;
            }
            else {
                pageSize = ePaperSize.TabloidExtra;
                sheet.PrinterSettings.Orientation = eOrientation.Landscape;
            }

            return pageSize;
        }
        #endregion

        #region JSON Function

        /// <summary>
        /// The null check lets callers pass a property lookup that found nothing. JToken.Remove
        /// throws if the property has no parent.
        /// </summary>
        private static void RemoveJProperty(JProperty property)
        {
            if (property != null)
            {
                property.Remove();
            }
        }
        #endregion

        #region DataTable and Object to Convert        
        /// <summary>
        /// Extends the <see cref="DataTable"/> class.
        /// </summary>
        /// <seealso cref="DataView"/>
        internal static DataTable ToTable(this DataTable table, string column)
        {
            // A blank column spec returns the table unchanged, and a table with no rows returns
            // null.
            if (string.IsNullOrWhiteSpace(column) == true)
                return table;

            if (table.Rows.Count == 0)
            {
                return null;
            }

            // Column names are colon-separated, so "Name:Age" becomes ["Name", "Age"] and empty
            // entries such as "::" are dropped.
            var columns = column.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            if (table != null && table.Columns.Count > 0)
            {
                // DataView.ToTable with distinct false keeps every row and only the listed
                // columns, in the listed order. It throws if a name is not in the table.
                return new DataView(table).ToTable("Table", false, columns);
            }

            // Reached when the table has rows but no columns: builds a table with the requested
            // columns and one row whose first cell is an empty string.
            table = new DataTable();
            columns.ForEach(col => { table.Columns.Add(new DataColumn(col)); });
            table.Rows.Add(new object[] { string.Empty });
            return new DataView(table).ToTable("Table", false, columns);
        }

        /// <summary>
        /// Round-trips obj through XmlSerializer into a DataSet, takes the first table, and renames
        /// only its first column to the first name in the spec. Any failure, such as a null obj, an
        /// empty spec or no resulting tables, returns an empty DataTable.
        /// </summary>
        internal static DataTable ToTable(this object obj, string column)
        {
            try
            {
                DataSet ds = new DataSet();
                string[] columns = column.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
                StringWriter stringWriter = new StringWriter();
                xmlSerializer.Serialize(stringWriter, obj);

                StringReader stringReader = new StringReader(stringWriter.ToString());
                ds.ReadXml(stringReader);

                DataTable dt = ds.Tables[0];
                dt.Columns[0].ColumnName = columns[0];

                return dt;
            }
            catch (Exception)
            {
                DataTable dt = new DataTable();
                return dt;
            }
        }
        #endregion

        #region Export

        /// <summary>
        /// The string is sent as is under an Excel content type and a .xls name, with no
        /// conversion. The catch rethrows any exception wrapped in a plain Exception with the same
        /// message, keeping the original as the inner exception.
        /// </summary>
        public static void StringMessageToExcel(ExportEntity export)
        {
            try
            {
                //Replace the invalid file name character with valid name character
                string fileName = string.Format("{0}.xls", ReplaceInvalidFileNameCharaters(export.Name));

                StringBuilder sb = new StringBuilder();
                sb.Append(export.StringToExport);

                HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));

                HttpContext.Current.Response.Write(Sanitize.ValidateHtml(sb.ToString()));
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message, Ex);
            }
        }

        /// <summary>
        /// Same flow as StringMessageToExcel, but with a Word content type and a .doc name.
        /// </summary>
        public static void StringMessageToWord(ExportEntity export)
        {
            try
            {
                //Replace the invalid file name character with valid name character
                string fileName = string.Format("{0}.doc", ReplaceInvalidFileNameCharaters(export.Name));

                StringBuilder sb = new StringBuilder();
                sb.Append(export.StringToExport);

                HttpContext.Current.Response.ContentType = "application/vnd.ms-word";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));

                HttpContext.Current.Response.Write(Sanitize.ValidateHtml(sb.ToString()));
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message, Ex);
            }
        }

        public static void StringMessageToPdf(ExportEntity export)
        {
            try
            {
                //Replace the invalid file name caracter with valid name caracter
                string fileName = string.Format("{0}.pdf", ReplaceInvalidFileNameCharaters(export.Name));

                iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4);

                StringBuilder sb = new StringBuilder();
                // Wrapping the text in a paragraph lets XMLWorker parse it as one XHTML element,
                // so the content must be well-formed XHTML.
                sb.Append("<p>");
                sb.Append(export.StringToExport);
                sb.Append("</p>");

                StringReader stringReader = new StringReader(sb.ToString());
                // Margins are left 15, right 15, top 60 and bottom 30 points. They are set before
                // Open so that the first page uses them.
                doc.SetMargins(15f, 15f, 60f, 30f);

                MemoryStream pdfStream = new MemoryStream();
                PdfWriter writer = PdfWriter.GetInstance(doc, pdfStream);
                doc.Open();
                XMLWorkerHelper.GetInstance().ParseXHtml(writer, doc, stringReader);
                // Close finishes writing into pdfStream. MemoryStream.ToArray still returns the
                // bytes even if the writer has closed the stream.
                doc.Close();

                doc.Dispose();

                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));

                // The PDF bytes are written in binary, so unlike the other exports they do not
                // pass through ValidateHtml.
                HttpContext.Current.Response.BinaryWrite(pdfStream.ToArray());
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message, Ex);
            }
        }

        public static void StringMessageToCsv(ExportEntity export)
        {
            try
            {
                //Replace the invalid file name caracter with valid name caracter
                string fileName = string.Format("{0}.csv", ReplaceInvalidFileNameCharaters(export.Name));

                StringBuilder sb = new StringBuilder();

                string[] data = export.StringToExport.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // Whichever split gives more lines wins. For example, "a\nb" on Windows gives 1
                // line by Environment.NewLine and 2 by this split, so data2 is used. Equal counts
                // keep data.
                string[] data2 = export.StringToExport.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

                string[] datas;

                if (data.Length != data2.Length)
                {
                    datas = data.Length > data2.Length ? data : data2;
                }
                else
                {
                    datas = data;
                }

                for (int i = 0; i < datas.Length; i++)
                {
                    // An empty separator array splits on every whitespace character, so "a  b"
                    // gives "a", "" and "b", and the row is written as "a,,b,". Every row ends
                    // with a trailing comma.
                    string[] row = datas[i].Trim().Split(new char[] { });
                    for (int j = 0; j < row.Length; j++)
                    {
                        sb.Append(row[j] + ",");
                    }
                    sb.Append("\r\n");
                }

                HttpContext.Current.Response.ContentType = "application/text";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));

                HttpContext.Current.Response.Write(Sanitize.ValidateHtml(sb.ToString()));
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message, Ex);
            }
        }

        #endregion

        #region Helper
        /// <summary>
        /// Null or empty text is false. Any other text goes to Convert.ToBoolean, which accepts
        /// "true" or "false" in any case and throws FormatException for text such as "1" or "yes".
        /// </summary>
        private static bool IsTrue(string value)
        {
            if (string.IsNullOrEmpty(value) ||
                Convert.ToBoolean(value) == false)
            {
                return false;
            }

            return true;
        }

        private static string ReplaceInvalidFileNameCharaters(this string fileName)
        {
            string invalidPattern = "[\\~#%&*{}/:<>?|\"-]";//these are the characters that couldn't be assigned to the file name.
            string replacement = " ";

            var regex = new Regex(invalidPattern);
            // Each of ~ # % & * { } / : < > ? | " and - becomes a space, then runs of whitespace
            // collapse to one space. Example: "Q1/Q2 - Report" becomes "Q1 Q2   Report", then "Q1
            // Q2 Report". Leading and trailing spaces are not trimmed.
            return Regex.Replace(regex.Replace(fileName, replacement), @"\s+", " ");
        }
        #endregion
    }
}
