/*
 * Serves a DataTable as a Word download by rendering it as an HTML table with a WebForms grid
 * control and writing that markup to the current HTTP response under a .doc file name. Both
 * overloads follow the same order: build the name, adjust the table from the field list, bind and
 * render the grid to a string, then set headers, write, flush and end the response. The
 * ExportEntity overload also fills the shared globalExportFields for the row handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        /// <summary>
        /// Convert any <see cref="DataTable"/> to MS Word format
        /// </summary>
        /// <param name="dt">DataTable to export</param>
        /// <param name="name">File name</param>
        /// <param name="fields">collection of fields</param>
        public static void ToWord(this DataTable dt, string name, string fields = "")
        {
            try
            {
                // Only the extension is added here, so a name of "Report" gives "Report.doc".
                string fileName = string.Format("{0}.doc", name.ReplaceInvalidFileNameCharaters());
                // This runs before binding, so any change it makes to dt's columns shows in the
                // rendered grid.
                dt.ToStandardColumnName(fields);
                var sw = new StringWriter();
                var htw = new HtmlTextWriter(sw);
                var dg = new DataGrid
                {
                    DataSource = dt
                };
                // Binding must come before RenderControl, or the grid has no rows to write.
                dg.DataBind();
                dg.RenderControl(htw);
                HttpContext.Current.Response.ContentType = "application/vnd.ms-word";
                // The file name goes through both Sanitize checks before it is placed in the
                // header value.
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                HttpContext.Current.Response.Write(sw.ToString());
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                // The rethrow keeps the original message and puts the caught exception in
                // InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Convert any <see cref="DataTable"/> to MS Word format
        /// </summary>
        /// <param name="dt">DataTable to export</param>
        /// <param name="export">ExportEntity object</param>
        public static void ToWord(this DataTable dt, ExportEntity export)
        {
            try
            {
                string fileName = string.Format("{0}.doc", export.Name.ReplaceInvalidFileNameCharaters());
                dt.ToStandardColumnName(export.Fields);
                // This must be set before DataBind, because ExportGridRowDataBound runs during
                // binding and reads this shared field.
                globalExportFields = JsonConvert.DeserializeObject(export.Fields) as IEnumerable<dynamic>;
                var sw = new StringWriter();
                var htw = new HtmlTextWriter(sw);
                var dg = new GridView
                {
                    DataSource = dt,
                    GridLines = GridLines.None
                };
                // The handler has to be attached before DataBind, since RowDataBound fires only
                // while rows are bound.
                dg.RowDataBound += ExportGridRowDataBound;
                dg.DataBind();
                dg.RenderControl(htw);
                HttpContext.Current.Response.ContentType = "application/vnd.ms-word";
                HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + Sanitize.ValidateCrLf(Sanitize.ValidateFileName(fileName)));
                HttpContext.Current.Response.Write(sw.ToString());
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
