/*
 * Converts JSON text into DataTables and turns filter operator codes into readable condition
 * phrases. ToDataTableBaseOnDataType reads a field list, picks each column's type from the field
 * name's prefix, and builds columns from the properties of an object generated for that list. It
 * then fills one row per element of the payload's "data" array. ToDataTable flattens nested
 * values, lets Json.NET build the table, and passes it to ToTable. As a side effect, ToDataTable
 * sets the shared summaryData member, so that member only reflects the most recent call.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;

namespace braneTra.Common
{
    public static partial class HttpClientManagerExtension
    {
        /// <summary>
        /// The fields text is parsed once, and the result's text is parsed again as a DataTable. A
        /// plain JSON array works, and so does one wrapped in a JSON string.
        /// </summary>
        public static DataTable ToDataTableBaseOnDataType(this object obj, string fields)
        {
            // A null payload returns null, not an empty table.
            if (obj == null) { return null; }

            var serializerSettings = new JsonSerializerSettings { 
                Converters = new List<JsonConverter> {
                    new ExportJsonCoverter()
                }
            };

            dynamic data = JsonConvert.DeserializeObject(obj.ToString(), serializerSettings);
            dynamic fieldTable = JsonConvert.DeserializeObject(JsonConvert.DeserializeObject(fields.ToString(), serializerSettings).ToString(), typeof(DataTable), serializerSettings);
            IList<ColumnField> columnFields = new List<ColumnField>();

            foreach (dynamic c in fieldTable.Rows)
            {
                // The "c" column of each field row holds the field name. Its case-sensitive prefix
                // picks the type: "ysnActive" becomes bool, "dtmStart" becomes DateTime, "dblRate"
                // becomes Double, and any other name becomes string.
                string fieldName = c["c"].ToString();
                Type columnType = null;

                if(fieldName.StartsWith("ysn"))
                {
                    columnType = typeof(bool);
                }
                else if ((fieldName.StartsWith("dtm")))
                {
                    columnType = typeof(System.DateTime);
                }
                else if ((fieldName.StartsWith("dbl")))
                {
                    columnType = typeof(Double);
                }
                else
                {
                    columnType = typeof(string);
                }
                ColumnField cf = new ColumnField (fieldName, columnType);

                columnFields.Add(cf);
            }

            // Column names and types come from the property descriptors of the object that
            // ClassTypeBuilder.CreateNewObject returns, not directly from the field list.
            var properties = System.ComponentModel.TypeDescriptor.GetProperties(ClassTypeBuilder.CreateNewObject(columnFields).GetType());

            var newdt = new DataTable();

            for (var i = 0; i < properties.Count; i++)
            {
                var prop = properties[i];
                newdt.Columns.Add(prop.Name, prop.PropertyType);
            }

            // The payload's "data" member is parsed again. Each element is indexed by property
            // DisplayName, so that name must match the JSON keys.
            var rows = JsonConvert.DeserializeObject<object>(data.data.ToString());
            var tmpPropArray = new object[properties.Count];
            foreach (var d in rows)
            {
                var row = newdt.NewRow();

                for (var i = 0; i < tmpPropArray.Length; i++)
                {
                    var prop = properties[i];
                    var s = prop.DisplayName.ToString();
                    string str = Convert.ToString(d[s]);
                    // A missing or empty value becomes DBNull for non-string columns and "" for
                    // string columns. Other text goes through Convert.ChangeType, so "3.5" in a
                    // dbl column gives 3.5, while text that does not parse as the column type
                    // throws.
                    object v = (string.IsNullOrEmpty(str) && prop.PropertyType != typeof(string)) ? DBNull.Value : Convert.ChangeType(str, prop.PropertyType);

                    row[s] = v;
                }

                newdt.Rows.Add(row);
            }
            return newdt;
        }

        public static DataTable ToDataTable(this object obj, string column)
        {
            if (obj == null) { return null;}

            // The payload must have a "data" member that holds a JSON array, or the cast to JArray
            // fails.
            dynamic data = JsonConvert.DeserializeObject(obj.ToString());
            JArray array = (JArray)JsonConvert.DeserializeObject(data.data.ToString());
            // Stores the summary text in the shared member, or null when the payload has no
            // summaryData.
            summaryData = (data.summaryData == null) ? null : data.summaryData.ToString();

            // Only object elements of the array are inspected, and other elements pass through
            // unchanged.
            var arrayProperties = array.Children<JObject>().Select(s => s.Properties()).ToList();
            arrayProperties.ForEach(properties =>
            {
                // Array and object values are passed to RemoveJProperty before the array is
                // serialized again, so the DataTable conversion sees the flattened values.
                List<JProperty> jProperty = properties.ToList().Where(s => (s.Value.GetType() == typeof(JArray)) || (s.Value.GetType() == typeof(JObject))).Select(s => s).ToList();

                if (jProperty.Any())
                {
                    jProperty.ForEach(RemoveJProperty);
                }
            });

            var arrayJson = JsonConvert.SerializeObject(array);

            try
            {
                return ToTable((System.Data.DataTable)JsonConvert.DeserializeObject(arrayJson, typeof(System.Data.DataTable)), column);
            }
            catch (Exception ex)
            {
                // The error is rethrown with the same message and the original exception kept as
                // its inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        public static string GetConditionValue(SearchFilter filter)
        {
            // A missing operator code defaults to "eq", which gives "is equal to".
            string o = filter.co == null ? "eq" : filter.co;
            string v = filter.v;
            // One trailing "|^|" marker is trimmed: "5|^|" becomes "5", while "a|^|b" is kept
            // whole.
            v = (v.EndsWith("|^|")) ? v.Substring(0, v.LastIndexOf("|^|")) : v;

            string condition = string.Empty;

            // Codes not listed below leave the condition as an empty string.
            switch (o)
            {
                case "any":
                case "contains":
                case "ct":
                    condition = "contains";
                    break;
                case "exact":
                case "eq":
                case "blk":
                case "tod":
                case "yes":
                    condition = "is equal to";
                    break;
                case "noteq":
                    condition = "is not equal to";
                    break;
                case "startswith":
                case "sw":
                    condition = "starts with";
                    break;
                case "endswith":
                case "ew":
                    condition = "ends with";
                    break;
                case "aft":
                case "gt":
                    condition = "is greater than";
                    break;
                case "bef":
                case "lt":
                    condition = "is less than";
                    break;
                case "gte":
                    condition = "is greater than or equal to";
                    break;
                case "lte":
                    condition = "is less than or equal to";
                    break;
                case "bw":
                case "lw":
                case "l30d":
                case "lm":
                case "lq":
                case "ly":
                case "tw":
                case "tm":
                case "tq":
                case "ty":
                    // These range codes decide by the trimmed value. "a|^|b" still contains the
                    // marker and gives "is greater than", while "a|^|" was trimmed to "a" and
                    // gives "is less than".
                    if (v.IndexOf("|^|") > -1)
                    {
                        condition = "is greater than";
                    }
                    else
                    {
                        condition = "is less than";
                    }
                    break;
            }
            return condition;
        }
    }
}
