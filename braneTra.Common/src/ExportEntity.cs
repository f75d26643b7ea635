/*
 * Holds the settings of one export request: target, fields, formats, selected rows and the grid
 * query behind the data. The query is kept in one of two places: a typed value set through
 * Parameter, or raw JSON in Params. Whenever Params is non-null, reading Parameter parses it again
 * into a new GetParameter, and any value set directly is ignored.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace braneTra.Common
{
    public class ExportEntity
    {
        GetParameter _parameter;

        public string Url { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Fields { get; set; }
        public object Data { get; set; }
        public string ClientDateTime { get; set; }
        public bool IsSearchScreen { get; set; }
        public string SelectedRowsKey { get; set; }
        public string FilterFields { get; set; }
        public string AllColumns { get; set; }
        public bool IncludeFormat { get; set; }
        public string CompanyName { get; set; }
        public string StringToExport { get; set; }
        public string GlobalNumberFormat { get; set; }
        public string GlobalDateFormat { get; set; }
        public string StoreExtraParams { get; set; }
        public bool IncludeStoreExtraParams { get; set; }

        public object Params { get; set; }
        public GetParameter Parameter
        {
            get
            {
                // With no raw JSON, the getter returns whatever was last assigned, which may be
                // null.
                if(Params == null) {
                    return _parameter;
                }

                // Params is turned into a string and parsed as JSON on every read, so later
                // changes to Params show up in the next read.
                dynamic getParameter = JsonConvert.DeserializeObject(Params.ToString());
                // Each sub-value is serialized and parsed again, and that result is what the typed
                // deserializations below read.
                var include = JsonConvert.DeserializeObject<object>(JsonConvert.SerializeObject(getParameter.include));
                var filter = JsonConvert.DeserializeObject<object>(JsonConvert.SerializeObject(getParameter.filter));
                var sort = JsonConvert.DeserializeObject<object>(JsonConvert.SerializeObject(getParameter.sort));
                var aggregates = JsonConvert.DeserializeObject<object>(JsonConvert.SerializeObject(getParameter.aggregates));

                // A missing include, filter or sort key gives an empty list, as the GetParameter
                // constructor does, rather than null.
                dynamic includeList = getParameter.include == null ? new List<string>() : JsonConvert.DeserializeObject<List<string>>(include);
                dynamic filterList = getParameter.filter == null ? new List<SearchFilter>() : JsonConvert.DeserializeObject<List<SearchFilter>>(filter);
                dynamic sortList = getParameter.sort == null ? new List<SearchSort>() : JsonConvert.DeserializeObject<List<SearchSort>>(sort);

                var result = new GetParameter
                {
                    page = getParameter.page,
                    start = getParameter.start,
                    limit = getParameter.limit,
                    columns = getParameter.columns,
                    include = includeList,
                    filter = filterList,
                    sort = sortList,
                    aggregates = aggregates
                };

                return result;
            }
            set
            {
                // Only takes effect while Params is null.
                _parameter = value;
            }
        }
    }
}
