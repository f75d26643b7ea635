/*
 * Gathers the names of all child elements of each given element into one flat list in document
 * order; duplicates are kept and text content is ignored.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace braneTra.ConnectionManager
{
    public class ConnectionLists
    {
        public static IEnumerable<string> GetConnectionKeys(IEnumerable<XElement> element)
        {
            var keys = new List<string>();

            foreach (var subElement in element)
            {
                foreach (var elem in subElement.Elements())
                    keys.Add(elem.Name.ToString());
            }

            return keys;
        }
    }
}
