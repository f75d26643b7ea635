using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The tests share the process-wide entity store and the services on 127.0.0.1: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("braneTra.Tests.ServicesLast", "braneTra.Tests")]

namespace braneTra.Tests
{
    /// <summary>
    /// Once the 006 assembly is loaded (the server's start, the services host, login), its server hooks act on
    /// every EntityManager of the process, as on the EntityServer, and refuse a manager that has not logged in:
    /// the "server" and "services" collections, which load them, run last.
    /// </summary>
    public class ServicesLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(c => c.DisplayName == "server" || c.DisplayName == "services" ? 1 : 0);
    }
}
