/*
 * WCF contract exposing one operation that returns connection keys as a sequence of strings.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace braneTra.VisionCore.BusinessObjectServer.Services.Connection
{
    [ServiceContract]
    public interface IConnectionService
    {
        [OperationContract]
        IEnumerable<string> GetConnectionKeys();
    }
}
