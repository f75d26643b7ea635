// Stand-in for the DevForce EntityServer hooks: the server classes found in the loaded assemblies are called as the EntityServer does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace IdeaBlade.EntityModel.Server
{
    public interface ILoginCredential
    {
        string UserName { get; }
        string Password { get; }
        string Domain { get; }
    }

    public class LoginCredential : ILoginCredential
    {
        public LoginCredential(string userName, string password, string domain)
        {
            UserName = userName;
            Password = password;
            Domain = domain;
        }
        public string UserName { get; }
        public string Password { get; }
        public string Domain { get; }
    }

    public enum LoginExceptionType { LoginFailed, NotImplemented }

    [Serializable]
    public class LoginException : Exception
    {
        public LoginException(string message) : this(LoginExceptionType.LoginFailed, message) { }
        public LoginException(LoginExceptionType failureType, string message) : base(message) { FailureType = failureType; }
        public LoginExceptionType FailureType { get; }
    }

    public interface IEntityLoginManager
    {
        IPrincipal Login(ILoginCredential credential, EntityManager entityManager);
        void Logout(IPrincipal principal, EntityManager entityManager);
    }

    public interface IDataSourceKey
    {
        string Name { get; }
        string ConnectionString { get; }
    }

    public class ClientEdmKey : IDataSourceKey
    {
        public ClientEdmKey(string name, string connectionString)
        {
            Name = name;
            ConnectionString = connectionString;
        }
        public string Name { get; }
        public string ConnectionString { get; }
    }

    public interface IDataSourceKeyResolver
    {
        IDataSourceKey GetKey(string keyName, string keyExtension, bool onServer);
    }

    /// <summary>Called before a query: DefaultAuthorization refuses it, FilterQuery returning false cancels it.</summary>
    public class EntityServerQueryInterceptor
    {
        public IPrincipal Principal { get; internal set; }
        protected virtual bool DefaultAuthorization => true;
        protected virtual bool FilterQuery() => true;
        protected virtual void OnError(Exception e, PersistenceFailure failureType) { }

        internal bool Run() => EntityServer.Guard(() =>
        {
            if (!DefaultAuthorization) throw EntityServer.Refused(PersistenceOperation.Query);
            return FilterQuery();
        }, OnError);
    }

    /// <summary>Called around a save; its base ExecuteSave writes the store.</summary>
    public class EntityServerSaveInterceptor
    {
        internal IList<object> Entities;
        public IPrincipal Principal { get; internal set; }
        public EntityManager EntityManager { get; internal set; }
        protected virtual bool DefaultAuthorization => true;
        protected virtual void OnError(Exception e, PersistenceFailure failureType) { }

        protected virtual bool ExecuteSave()
        {
            EntityManager.WriteStore(Entities);
            return true;
        }

        internal bool Run() => EntityServer.Guard(() =>
        {
            if (!DefaultAuthorization) throw EntityServer.Refused(PersistenceOperation.Save);
            return ExecuteSave();
        }, OnError);
    }

    public class ErrorInterceptorArgs
    {
        public ErrorInterceptorArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
    }

    public class EntityServerErrorInterceptor
    {
        public IPrincipal Principal { get; internal set; }
        public virtual void OnError(ErrorInterceptorArgs args) { }
    }

    public class ServiceHostEvents
    {
        public virtual void OnEndpointCreated(ServiceEndpoint endpoint) { }
        public virtual void OnServiceHostCreated(ServiceHost host) { }

        /// <summary>For the host that opens a service: tells the loaded ServiceHostEvents of it and of its endpoints.</summary>
        public static void HostOpened(ServiceHost host)
        {
            var events = EntityServer.Create<ServiceHostEvents>();
            if (events == null) return;
            events.OnServiceHostCreated(host);
            foreach (var endpoint in host.Description.Endpoints) events.OnEndpointCreated(endpoint);
        }
    }

    /// <summary>The in-process EntityServer: finds the hooks in the loaded assemblies; where none is loaded, the call is allowed.
    /// A manager that has logged in goes through the hooks as a client does; one that has not is code of the server's own.</summary>
    internal static class EntityServer
    {
        static readonly Dictionary<Assembly, Type[]> scanned = new Dictionary<Assembly, Type[]>();
        static readonly Dictionary<string, string> storeNames = new Dictionary<string, string>();

        internal static T Create<T>() where T : class
        {
            var self = typeof(EntityServer).Assembly.GetName().Name;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                lock (scanned)
                    if (!scanned.TryGetValue(assembly, out types))
                        scanned[assembly] = types = !assembly.IsDynamic && assembly.GetReferencedAssemblies().Any(n => n.Name == self)
                            ? Meta.SafeTypes(assembly).Where(t => t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToArray()
                            : new Type[0];
                var type = types.FirstOrDefault(typeof(T).IsAssignableFrom);
                if (type != null) return (T)Activator.CreateInstance(type);
            }
            return null;
        }

        internal static IPrincipal Login(ILoginCredential credential, EntityManager manager) =>
            Create<IEntityLoginManager>()?.Login(credential, manager)
            ?? new GenericPrincipal(new GenericIdentity(credential?.UserName ?? ""), new string[0]);

        internal static void Logout(IPrincipal principal, EntityManager manager) => Create<IEntityLoginManager>()?.Logout(principal, manager);

        internal static bool AllowQuery(EntityManager manager, IEntityQuery query)
        {
            var interceptor = Create<EntityServerQueryInterceptor>();
            if (interceptor == null || manager.Principal == null) return true;
            interceptor.Principal = manager.Principal;
            return interceptor.Run();
        }

        internal static bool Save(EntityManager manager, IList<object> entities)
        {
            var interceptor = Create<EntityServerSaveInterceptor>();
            if (interceptor == null || manager.Principal == null)
            {
                manager.WriteStore(entities);
                return true;
            }
            interceptor.Principal = manager.Principal;
            interceptor.EntityManager = manager;
            interceptor.Entities = entities;
            return interceptor.Run();
        }

        internal static void Error(EntityManager manager, EntityServerException error)
        {
            var interceptor = Create<EntityServerErrorInterceptor>();
            if (interceptor == null || manager.Principal == null) return;
            interceptor.Principal = manager.Principal;
            try { interceptor.OnError(new ErrorInterceptorArgs(error)); }
            catch (Exception) { }
        }

        /// <summary>The store for a key name and extension: the name of the key that the resolver gives, else the name and extension.</summary>
        internal static string StoreName(string keyName, string extension)
        {
            var resolver = Create<IDataSourceKeyResolver>();
            var plain = extension == "" ? keyName : keyName + "_" + extension;
            if (resolver == null) return plain;
            lock (storeNames)
            {
                if (!storeNames.TryGetValue(plain, out var name))
                    storeNames[plain] = name = resolver.GetKey(keyName, extension, true)?.Name ?? plain;
                return name;
            }
        }

        internal static EntityServerException Refused(PersistenceOperation operation) =>
            new EntityServerException("The user is not authorized for this " + operation.ToString().ToLower() + ".", null, PersistenceFailure.Security, operation);

        internal static bool Guard(Func<bool> call, Action<Exception, PersistenceFailure> onError)
        {
            try { return call(); }
            catch (Exception e)
            {
                onError(e, (e as EntityServerException)?.FailureType ?? PersistenceFailure.Unknown);
                throw;
            }
        }
    }
}
