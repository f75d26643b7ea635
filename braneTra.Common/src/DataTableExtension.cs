/*
 * Renames a DataTable's columns using a JSON list in which each entry maps a current name c to a
 * new name t.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace braneTra.Common
{
    internal static class DataTableExtension
    {
        public static void ToStandardColumnName(this DataTable dt, string field)
        {
            if (dt == null || dt.Columns.Count <= 0)
                return;
            if (string.IsNullOrWhiteSpace(field))
                return;

            // Expects an array such as [{"c":"userName","t":"User Name"}], which renames the
            // column userName to "User Name".
            var list = JsonConvert.DeserializeObject(field) as IEnumerable<dynamic>;

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Columns with no matching c keep their name, and when several entries match, the
                // first one wins.
                var cObj = list
                  .FirstOrDefault(s => s.c == dt.Columns[i].ColumnName);
                if (cObj == null)
                    continue;
                var prop = dt.Columns[i];
                prop.ColumnName = cObj.t;
            }
        }
    }
}
