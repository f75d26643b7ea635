using System;
using System.Collections.Generic;
using System.Collections;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;
using System.Web.Http.ModelBinding;
using Newtonsoft.Json;

namespace braneTra.Common
{
    /// <summary>
    /// Reads paging, sorting, filtering, chart, include and aggregate options. Values that are
    /// missing leave their defaults, and the method always reports success.
    /// </summary>
    public class GetParameterBinder : IModelBinder
    {
        public bool BindModel(HttpActionContext actionContext, 
                                ModelBindingContext bindingContext)
        {
            GetParameter res = new GetParameter();

            var page = bindingContext.ValueProvider.GetValue("page");
            var start = bindingContext.ValueProvider.GetValue("start");
            var limit = bindingContext.ValueProvider.GetValue("limit");
            var columns = bindingContext.ValueProvider.GetValue("columns");
            var sort = bindingContext.ValueProvider.GetValue("sort");
            var filter = bindingContext.ValueProvider.GetValue("filter");
            var chartinfo = bindingContext.ValueProvider.GetValue("chartinfo");
            var include = bindingContext.ValueProvider.GetValue("include");
            var aggregates = bindingContext.ValueProvider.GetValue("aggregates");
            var extraParam = bindingContext.ValueProvider.GetValue("extraParam");

            if (page != null)
            {
                int pageLocal = 0;
                // A value that is not a number becomes 0 rather than failing the binding. The same
                // holds for start and limit below.
                int.TryParse(page.RawValue.ToString(), out pageLocal);
                res.page = pageLocal;
            }

            if (start != null)
            {
                int startLocal = 0;
                int.TryParse(start.RawValue.ToString(), out startLocal);
                res.start = startLocal;
            }

            if (limit != null)
            {
                int limitLocal = 0;
                int.TryParse(limit.RawValue.ToString(), out limitLocal);
                res.limit = limitLocal;
            }

            if (columns != null)
            {
                res.columns = columns.RawValue.ToString();
            }

            if (extraParam != null)
            {
                res.extraParam = extraParam.RawValue.ToString();
            }

            if (sort != null)
            {
                // sort, filter and chartinfo must hold JSON arrays. Badly formed JSON makes
                // DeserializeObject throw.
                IEnumerable<SearchSort> localSort = JsonConvert.DeserializeObject<IEnumerable<SearchSort>>(String.IsNullOrEmpty(sort.RawValue.ToString()) ? "" : sort.RawValue.ToString());
                res.sort = localSort;
            }

            if (filter != null)
            {
                IEnumerable<SearchFilter> localFilter = JsonConvert.DeserializeObject<IEnumerable<SearchFilter>>(String.IsNullOrEmpty(filter.RawValue.ToString())? "" : filter.RawValue.ToString());
                res.filter = localFilter;
            }

            if (include != null)
            {
                string includeLocal = String.IsNullOrEmpty(include.RawValue.ToString()) ? "" : include.RawValue.ToString();
                // Splits include on commas. An empty value gives an array holding one empty
                // string, not an empty array.
                res.include = includeLocal.Split(',');
            }

            if (chartinfo != null)
            {
                IEnumerable<ChartInfo> localChartInfo = JsonConvert.DeserializeObject<IEnumerable<ChartInfo>>(String.IsNullOrEmpty(chartinfo.RawValue.ToString()) ? "" : chartinfo.RawValue.ToString());
                res.chartinfo = localChartInfo;
            }

            if (aggregates != null)
            {
                res.aggregates = aggregates.RawValue.ToString();
            }

            bindingContext.Model = res;
            return true;
        }

    }
}
