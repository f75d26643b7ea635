/*
 * Pairs an arbitrary entity object with the EntityChangeAction applied to it.
 */
using System;

namespace braneTra.Common
{
    public class EntityChangingArgs
    {
        public object Entity { get; set; }
        public EntityChangeAction Action { get; set; }
    }
}
