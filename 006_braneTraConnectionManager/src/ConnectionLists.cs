using System.Collections.Generic;
using System.Xml.Linq;

namespace braneTra.ConnectionManager
{
    public class ConnectionLists
    {
        public static IEnumerable<string> GetConnectionKeys(IEnumerable<XElement> element)
        {
            var ie = new List<string>();

            foreach (var subElement in element)
            {
                foreach (var elem in subElement.Elements())
                    ie.Add(elem.Name.ToString());
            }

            return ie;
        }
    }
}
