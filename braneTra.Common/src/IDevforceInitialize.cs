/*
 * Initialize yields the asynchronous steps to run, Completed receives their notifications, and
 * ResultingType lists the produced types.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.EntityModel;

namespace braneTra.Common
{
    public interface IDevforceInitialize
    {
        IEnumerable<Type> ResultingType { get; }
        IEnumerable<INotifyCompleted> Initialize();
        void Completed(IEnumerable<INotifyCompleted> notifications);
    }
}
