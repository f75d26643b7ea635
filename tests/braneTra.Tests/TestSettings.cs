// The tests share the process-wide entity store and the services on 127.0.0.1: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
