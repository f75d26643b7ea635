/*
 * Lets a type expose a settable, string-keyed dictionary of extra data objects.
 */
using System.Collections.Generic;

namespace braneTra.Common
{
    public interface IConnectOtherDataSource
    {
        Dictionary<string, object> OtherDataSource { get; set; }
    }
}
