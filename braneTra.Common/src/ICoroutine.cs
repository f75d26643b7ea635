/*
 * Loads entities as a sequence of DevForce completion notifications and signals when the sequence
 * finishes.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.EntityModel;

namespace braneTra.Common
{
    public interface ICoroutine
    {
        IEnumerable<INotifyCompleted> LoadEntitiesCoroutine();
        event EventHandler CoroutineCompleted;
    }
}
