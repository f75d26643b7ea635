using System.Collections.Generic;

namespace braneTra.Common
{
    /// <summary>
    /// Paging, column, filter, sort and aggregate settings for a grid or search query, as sent by
    /// the client.
    /// </summary>
    public class GetParameter
    {
        public int? page { get; set; }
        public int? start { get; set; }
        public int? limit { get; set; }
        public string columns { get; set; }
        public IEnumerable<string> include { get; set; }
        public IEnumerable<SearchFilter> filter { get; set; }
        public IEnumerable<SearchSort> sort { get; set; }
        public string aggregates { get; set; }
    }
}
