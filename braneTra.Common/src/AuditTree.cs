/*
 * Tree node of string fields with optional child nodes; a new node starts as a leaf with the
 * "small-gear" icon class until callers change it.
 */
using System.Collections.Generic;
using System.Linq;

namespace braneTra.Common
{
    public class AuditTree
    {
        public AuditTree()
        {
            iconCls = "small-gear";
            leaf = true;
        }

        public string action { get; set; }
        public string change { get; set; }
        public string iconCls { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public bool leaf { get; set; }
        public IEnumerable<AuditTree> children { get; set; }
    }
}
