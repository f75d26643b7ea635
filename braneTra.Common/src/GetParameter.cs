using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;

namespace braneTra.Common
{
    /// <summary>
    /// Paging, column, filter, sort and aggregate settings for a grid or search query, as sent by
    /// the client.
    /// Query-string binding is done by GetParameterBinder, not the default Web API binder.
    /// </summary>
    [ModelBinder(typeof(GetParameterBinder))]
    public class GetParameter : IGetParameter, IFilter, IPaging, IProjection, IEagerLoad, IAggregates
    {
        /// <summary>
        /// Paging, projection and aggregates start as null so "not sent" differs from zero or
        /// empty; the lists start empty, never null.
        /// </summary>
        public GetParameter()
        {
            page = null;
            start = null; // use null for 'undefined'
            limit = null; // use null for 'undefined'
            columns = null; // use null for 'undefined'
            aggregates = null; // use null for 'undefined'

            include = new List<string>();
            filter = new List<SearchFilter>();
            sort = new List<SearchSort>();
        }

        public int? page { get; set; }
        public int? start { get; set; }
        public int? limit { get; set; }
        public string columns { get; set; }
        public string aggregates { get; set; }
        public string extraParam { get; set; }

        public IEnumerable<string> include { get; set; }
        public IEnumerable<SearchFilter> filter { get; set; }
        public IEnumerable<SearchSort> sort { get; set; }
        public IEnumerable<ChartInfo> chartinfo { get; set; }
    }
}
