using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;

namespace braneTra.Common
{
    /// <summary>
    /// The result envelope for list queries. success starts as true. total can be the full count of
    /// matches rather than the number of items in data.
    /// </summary>
    public class GetResult<T>  where T : class
    {
        public GetResult()
        {
            success = true;
        }
        public List<T> data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }
}
