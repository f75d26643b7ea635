/*
 * Search result holding a queryable data set, a total count, optional summary data and a success
 * flag that starts true.
 */
using System.Linq;

namespace braneTra.Common
{
    public class SearchResult
    {
        public SearchResult()
        {
            success = true;
        }

        public IQueryable data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
        public object summaryData { get; set; }
    }
}
