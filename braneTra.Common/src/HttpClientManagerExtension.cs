/*
 * Formats each GridView row for export as the row is data-bound, and separately turns a JSON
 * payload's "data" member into a DataTable. The handler reads three thread-static settings:
 * per-column formats, a number-format marker and a global date format. These must be assigned on
 * the same thread before binding starts. For each non-footer cell it adds a gray border, writes
 * checkbox state as text, then rewrites the cell text according to the bound value's runtime type.
 * Date formats written in JavaScript-style tokens are translated to .NET custom strings by
 * GetDateTimeFormat and its two converters, and ReplaceDateWithGlobalDateFormat can then swap in
 * the global date part.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        /// <summary>
        /// Each thread has its own copy, so values set on another thread are not seen. Each entry
        /// is dynamic, with t matched against a column's header text and f holding that column's
        /// format. Every header in the grid needs an entry, because accessing .f on the null that
        /// FirstOrDefault returns throws at runtime.
        /// </summary>
        [ThreadStatic]
        private static IEnumerable<dynamic> globalExportFields;
        /// <summary>
        /// Compared only with the literal "1.234.567,89"; when it matches, the thousands and
        /// decimal separators of formatted numbers are swapped.
        /// </summary>
        [ThreadStatic]
        private static string globalNumberFormat;
        /// <summary>
        /// A .NET date format string; null means no override, and the fixed or translated formats
        /// below are used instead.
        /// </summary>
        [ThreadStatic]
        private static string globalDateFormat;

        /// <summary>
        /// Header rows get borders and checkbox text but skip value formatting at the check below,
        /// since they carry no data item; footer rows are left untouched.
        /// </summary>
        public static void ExportGridRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.Footer)
            {
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    // Every column must be a BoundField or a subclass such as CheckBoxField,
                    // otherwise this cast throws.
                    BoundField boundField = (BoundField)((DataControlFieldCell)e.Row.Cells[i]).ContainingField;
                    string columnName = boundField.HeaderText;

                    string format = globalExportFields.FirstOrDefault(f => f.t == columnName).f;

                    e.Row.Cells[i].BorderStyle = BorderStyle.Groove;
                    e.Row.Cells[i].BorderWidth = 1;
                    e.Row.Cells[i].BorderColor = System.Drawing.Color.Gray;

                    // A CheckBoxField renders a CheckBox control, so the cell's text is empty
                    // until it is set here from the control's state.
                    if (e.Row.Cells[i].HasControls() && e.Row.Cells[i].Controls[0].GetType().ToString() == "System.Web.UI.WebControls.CheckBox")
                    {
                        if (((CheckBox)e.Row.Cells[i].Controls[0]).Checked)
                        {
                            e.Row.Cells[i].Text = "True";
                        }
                        else
                        {
                            e.Row.Cells[i].Text = "False";
                        }
                    }

                    if (!string.IsNullOrEmpty(format) && e.Row.RowType != DataControlRowType.Header)
                    {
                        // The header text doubles as the property or column name on the row's data
                        // item, so headers must match data names exactly.
                        var v = DataBinder.GetPropertyValue(e.Row.DataItem, columnName);
                        DateTime pResult;
                        // pResult stays DateTime.MinValue when the text does not parse, and that
                        // value is what the date branch below tests.
                        DateTime.TryParse(v.ToString(), out pResult);
                        // The lowercase comparison also admits "m/d/Y". Only cell text exactly
                        // eight characters long, read as yyyyMMdd, takes this path.
                        if (format.ToLower().Trim() == "m/d/y" && (e.Row.Cells[i].Text.ToString().Trim().Length == 8))
                        {
                            // Only numeric values are split as digits; an eight-character string
                            // falls through to the general branches.
                            if (v.GetType() == typeof(short) || v.GetType() == typeof(int) || v.GetType() == typeof(long) || v.GetType() == typeof(double) || v.GetType() == typeof(decimal) || v.GetType() == typeof(float))
                            {
                                // Non-digit text or an impossible month or day throws here; the
                                // exception is swallowed, so the cell keeps its raw text.
                                try
                                {
                                    var tempDate = e.Row.Cells[i].Text.ToString();
                                    int year = Convert.ToInt32(tempDate.Substring(0, 4));
                                    int month = Convert.ToInt32(tempDate.Substring(4, 2));
                                    int day = Convert.ToInt32(tempDate.Substring(6, 2));
                                    DateTime date = new DateTime(year, month, day);

                                    // For "m/d/y" this yields "MM/dd/yy" and for "m/d/Y" it yields
                                    // "MM/dd/yyyy". Either single token is then replaced whole
                                    // when a global date format exists.
                                    format = GetDateTimeFormat(format);
                                    // When no global date format is set, this always uses
                                    // MM/dd/yyyy. Otherwise the date part is replaced by the
                                    // global format.
                                    format = globalDateFormat != null ? ReplaceDateWithGlobalDateFormat(format) : "MM/dd/yyyy";

                                    e.Row.Cells[i].Text = date.ToString(format);

                                }
                                catch (Exception)
                                {
                                }
                                // Skips the remaining branches whether or not the conversion
                                // succeeded, so the value is never reformatted twice.
                                continue;
                            }
                        }

                        // Percent and plus formats are applied straight to the raw value through
                        // the composite string from GetFormat, whatever the value's type.
                        if (Convert.ToString(format).IndexOf("%") > -1 || Convert.ToString(format).IndexOf("+") > -1)
                        {
                            e.Row.Cells[i].Text = string.Format(GetFormat(format), v);
                        }
                        else if (v.GetType() == typeof(short) || v.GetType() == typeof(int) || v.GetType() == typeof(long))
                        {
                            // "$" is removed before the .NET numeric format is applied, and the
                            // formatted number is then placed into GetFormat's composite string.
                            // The value passes through its string form and Int64.
                            e.Row.Cells[i].Text = string.Format(GetFormat(format), Convert.ToInt64(v.ToString()).ToString(format.Replace("$", "")));

                            if (globalNumberFormat == "1.234.567,89")
                            {
                                e.Row.Cells[i].Text = e.Row.Cells[i].Text.Replace(",", "@").Replace(".", ",").Replace("@", ".");
                            }
                        }
                        else if (v.GetType() == typeof(double))
                        {
                            e.Row.Cells[i].Text = string.Format(GetFormat(format), Convert.ToDouble(v.ToString()).ToString(format.Replace("$", "")));
                            if (globalNumberFormat == "1.234.567,89")
                            {
                                e.Row.Cells[i].Text = e.Row.Cells[i].Text.Replace(",", "@").Replace(".", ",").Replace("@", ".");
                            }
                        }
                        else if (v.GetType() == typeof(decimal) || v.GetType() == typeof(float))
                        {
                            // Float values are also converted through their string form to decimal
                            // before formatting.
                            e.Row.Cells[i].Text = string.Format(GetFormat(format), Convert.ToDecimal(v.ToString()).ToString(format.Replace("$", "")));
                            if (globalNumberFormat == "1.234.567,89")
                            {
                                e.Row.Cells[i].Text = e.Row.Cells[i].Text.Replace(",", "@").Replace(".", ",").Replace("@", ".");
                            }
                        }
                        else if (pResult != DateTime.MinValue)
                        {
                            // The case-insensitive comparison sends both "m/d/Y" and "m/d/y" to
                            // the plain date output; any other format is translated.
                            if (!string.IsNullOrEmpty(format) && !format.Equals("m/d/Y", StringComparison.CurrentCultureIgnoreCase))
                            {
                                format = GetDateTimeFormat(format);
                                // Example: "m/d/Y h:i A" translates to "MM/dd/yyyy hh:mm tt". With
                                // a global format G set, the date token is replaced, giving "G
                                // hh:mm tt".
                                format = globalDateFormat != null ? ReplaceDateWithGlobalDateFormat(format) : format;
                                e.Row.Cells[i].Text = Convert.ToDateTime(v).ToString(format);
                            }
                            else
                            {
                                if (globalDateFormat != null)
                                {
                                    // DateTime.Parse uses the current culture, the same one the
                                    // TryParse check above used.
                                    e.Row.Cells[i].Text = DateTime.Parse(v.ToString()).ToString(globalDateFormat);
                                }
                                else
                                {
                                    e.Row.Cells[i].Text = string.Format("{0:MM/dd/yyyy}", DateTime.Parse(v.ToString()));
                                }
                            }
                        }
                        else if (v.GetType() == typeof(bool))
                        {
                            // Matched case-insensitively; any other format falls back to composite
                            // formatting of the raw bool.
                            switch (format.ToLower())
                            {
                                case "boolean":
                                    e.Row.Cells[i].Text = v.ToString().ToLower() == "true" ? "1" : "0";
                                    break;
                                case "yes/no":
                                    e.Row.Cells[i].Text = v.ToString().ToLower() == "true" ? "Yes" : "No";
                                    break;
                                case "true/false":
                                    e.Row.Cells[i].Text = v.ToString().ToLower() == "true" ? "True" : "False";
                                    break;
                                default:
                                    e.Row.Cells[i].Text = string.Format(GetFormat(format), v);
                                    break;
                            }
                        }
                        else
                        {
                            e.Row.Cells[i].Text = string.Format(GetFormat(format), v);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the format unchanged unless it contains m, d and y somewhere, in any case. In a
        /// multi-token format, only tokens holding y or d are replaced, so a time token like
        /// "hh:mm" survives.
        /// </summary>
        private static string ReplaceDateWithGlobalDateFormat(string format)
        {
            if (!string.IsNullOrEmpty(format) && format.IndexOf("m", StringComparison.CurrentCultureIgnoreCase) > -1 && format.IndexOf("d", StringComparison.CurrentCultureIgnoreCase) > -1 && format.IndexOf("y", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                if (format.Trim().Split().Length > 1)
                {
                    var allFormat = format.Split();
                    StringBuilder builder = new StringBuilder();

                    for (int i = 0; i < allFormat.Length; i++)
                    {
                        var colFormat = Convert.ToString(allFormat[i]);
                        if (colFormat.IndexOf("y", StringComparison.CurrentCultureIgnoreCase) > -1 || colFormat.IndexOf("d", StringComparison.CurrentCultureIgnoreCase) > -1)
                        {
                            builder.Append(string.Format("{0} ", globalDateFormat));
                        }
                        else
                        {
                            builder.Append(string.Format("{0} ", colFormat));
                        }
                    }
                    format = builder.ToString().Trim();
                }
                else
                {
                    format = globalDateFormat;
                }
            }
            return format;
        }

        /// <summary>
        /// Tokens are split on whitespace. A token counts as time if it contains h or g, or is
        /// exactly "A"; every other token is treated as a date. Translated tokens are joined with
        /// single spaces, and the leading space is trimmed at the end.
        /// </summary>
        private static string GetDateTimeFormat(string format)
        {
            // Convert javascript format to .Net format.
            if (!string.IsNullOrEmpty(format))
            {
                if (format.Trim().Split().Length > 1)
                {
                    var allFormat = format.Split();
                    var newFormat = string.Empty;

                    for (int i = 0; i < allFormat.Length; i++)
                    {
                        var colFormat = Convert.ToString(allFormat[i]);
                        if (colFormat.IndexOf("h", StringComparison.CurrentCultureIgnoreCase) > -1 || colFormat.IndexOf("g", StringComparison.CurrentCultureIgnoreCase) > -1 || colFormat.Equals("A", StringComparison.CurrentCultureIgnoreCase))
                        {
                            newFormat = string.Format("{0} {1}", newFormat, ConvertJavascriptTimeFormat(colFormat));
                        }
                        else
                        {
                            newFormat = string.Format("{0} {1}", newFormat, ConvertJavascriptDateFormat(colFormat));
                        }
                    }

                    format = !string.IsNullOrEmpty(newFormat) ? newFormat : format;
                }
                else if (format.IndexOf("h", StringComparison.CurrentCultureIgnoreCase) > -1 || format.IndexOf("g", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    format = ConvertJavascriptTimeFormat(format);
                }
                else
                {
                    format = ConvertJavascriptDateFormat(format);
                }
            }
            return format.Trim();
        }

        /// <summary>
        /// Replacements run in sequence, so order matters. "a" and "A" become "tt" before any hour
        /// token is handled, and only the first hour family found (g, G, h, H) is converted.
        /// </summary>
        private static string ConvertJavascriptTimeFormat(string format)
        {
            if (!string.IsNullOrEmpty(format))
            {
                if (format.IndexOf("a") > -1)
                {
                    format = format.Replace("a", "tt");
                }
                if (format.IndexOf("A") > -1)
                {
                    format = format.Replace("A", "tt");
                }

                if (format.IndexOf("g") > -1)
                {
                    format = format.Replace("g", "H");
                }
                else if (format.IndexOf("G") > -1)
                {
                    format = format.Replace("G", "HH");
                }
                else if (format.IndexOf("h") > -1)
                {
                    format = format.Replace("h", "hh");
                }
                else if (format.IndexOf("H") > -1)
                {
                    format = format.Replace("H", "HH");
                }

                // Minutes are converted after the hour tokens. Because "mm", "tt" and the hour
                // forms contain no i, s or u, later steps do not re-expand them.
                if (format.IndexOf("i") > -1)
                {
                    format = format.Replace("i", "mm");
                }
                if (format.IndexOf("s") > -1)
                {
                    format = format.Replace("s", "ss");
                }
                // Runs after the "s" step, so the "sss" it inserts is not expanded again.
                if (format.IndexOf("u") > -1)
                {
                    format = format.Replace("u", "sss");
                }
            }

            return format.Trim();
        }

        /// <summary>
        /// One conversion each for year, month and day, in that order; the earlier output holds no
        /// later token letter. Example: "d-M-Y" becomes "d-M-yyyy", then "d-MMM-yyyy", then
        /// "dd-MMM-yyyy".
        /// </summary>
        private static string ConvertJavascriptDateFormat(string format)
        {
            if (!string.IsNullOrEmpty(format))
            {
                if (format.IndexOf("Y") > -1)
                {
                    format = format.Replace("Y", "yyyy");
                }
                else if (format.IndexOf("y") > -1)
                {
                    format = format.Replace("y", "yy");
                }
                if (format.IndexOf("m") > -1)
                {
                    format = format.Replace("m", "MM");
                }
                else if (format.IndexOf("M") > -1)
                {
                    format = format.Replace("M", "MMM");
                }

                if (format.IndexOf("d") > -1)
                {
                    format = format.Replace("d", "dd");
                }
                else if (format.IndexOf("D") > -1)
                {
                    format = format.Replace("D", "ddd");
                }
                else if (format.IndexOf("j") > -1)
                {
                    format = format.Replace("j", "d");
                }
                else if (format.IndexOf("l") > -1)
                {
                    format = format.Replace("l", "dddd");
                }
            }

            return format;
        }

        /// <summary>
        /// The object's string form must be JSON with a "data" member holding an array of row
        /// objects; Json.NET builds the table's columns from those rows. A null input returns null.
        /// </summary>
        public static DataTable ToDataTable(this object obj)
        {
            if (obj == null)
                return null;
            dynamic d = JsonConvert.DeserializeObject<object>(obj.ToString());
            return (DataTable)JsonConvert.DeserializeObject(d.data.ToString(), typeof(DataTable));
        }
    }
}
