// Stand-in for PostSharp.Extensibility.HasInheritedAttributeAttribute, a marker the weaver left on woven classes.
using System;

namespace PostSharp.Extensibility
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class HasInheritedAttributeAttribute : Attribute
    {
        public HasInheritedAttributeAttribute() { }

        public HasInheritedAttributeAttribute(long[] ids)
        {
            Ids = ids;
        }

        public long[] Ids { get; private set; }
    }
}
