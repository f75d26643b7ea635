/*
 * Two plain data holders: a filter of five text properties, and a sort given as a property name
 * and a direction.
 */
namespace braneTra.Common
{
    public class SearchFilter
    {
        public string c { get; set; }
        public string v { get; set; }
        public string co { get; set; }
        public string cj { get; set; }
        public string g { get; set; }
    }

    public class SearchSort
    {
        public string property { get; set; }
        public string direction { get; set; }
    }
}
