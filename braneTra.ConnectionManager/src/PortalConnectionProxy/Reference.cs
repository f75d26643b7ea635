/*
 * Data contracts of the portal connection service, and the event arguments that carry the results
 * of its asynchronous calls. The three contract classes declare no data members, so the data
 * contract serializer keeps everything the portal sends for them in ExtensionData and writes it
 * back when such an object is sent again. Each *CompletedEventArgs class only fixes the result
 * type of ConnectionCompletedEventArgs<T> and passes its four arguments through. The base class
 * keeps the results array; when Result is read, it throws first if the call failed or was
 * cancelled, then casts the first element.
 */
namespace braneTra.ConnectionManager.PortalConnectionProxy {
    using System.Runtime.Serialization;

    /// <summary>A portal module; what the portal sends beyond the contract is kept in ExtensionData.</summary>
    [DataContract(Name="tblModules", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models", IsReference=true)]
    public class tblModules : IExtensibleDataObject {
        /// <summary>
        /// IsReference on this class makes the serializer write a module that several places share
        /// only once and refer back to it, so it stays one object after reading.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>A portal user type; what the portal sends beyond the contract is kept in ExtensionData.</summary>
    [DataContract(Name="tblUserTypes", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models", IsReference=true)]
    public class tblUserTypes : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>What the portal answers to AuthenticateLogin; what it sends is kept in ExtensionData.</summary>
    [DataContract(Name="LoginInfo", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models")]
    public class LoginInfo : IExtensibleDataObject {
        /// <summary>
        /// LoginInfo is not marked IsReference, so an instance reached twice is written twice.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>The result of an asynchronous call of ConnectionServiceClient, raised by its *Completed event.</summary>
    public abstract class ConnectionCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;

        /// <summary>
        /// The error and the cancelled flag go to the base class, where Result checks them; results
        /// is kept as the same array, not a copy.
        /// </summary>
        protected ConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// After a failed call this throws a TargetInvocationException that wraps Error, and after
        /// a cancelled call an InvalidOperationException, both before the array is read.
        /// </summary>
        public T Result {
            get {
                this.RaiseExceptionIfNecessary();
                // results[0] must be a T or null, for example a tblModules[] for
                // GetModulesCompletedEventArgs; anything else throws InvalidCastException.
                return (T)this.results[0];
            }
        }
    }

    public class AuthenticatePortalLoginCompletedEventArgs : ConnectionCompletedEventArgs<tblConnections[]> {
        public AuthenticatePortalLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetConnectionsCompletedEventArgs : ConnectionCompletedEventArgs<tblConnections[]> {
        public GetConnectionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetModulesCompletedEventArgs : ConnectionCompletedEventArgs<tblModules[]> {
        public GetModulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// GetConnectionInfo gives one connection, where AuthenticatePortalLogin and GetConnections
    /// give arrays; GetSummitCompany shares tblConnectionDetails with GetConnectionDetail.
    /// </summary>
    public class GetConnectionInfoCompletedEventArgs : ConnectionCompletedEventArgs<tblConnections> {
        public GetConnectionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetConnectionDetailCompletedEventArgs : ConnectionCompletedEventArgs<tblConnectionDetails> {
        public GetConnectionDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class AuthenticateLoginCompletedEventArgs : ConnectionCompletedEventArgs<LoginInfo> {
        public AuthenticateLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class GetSummitCompanyCompletedEventArgs : ConnectionCompletedEventArgs<tblConnectionDetails> {
        public GetSummitCompanyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
