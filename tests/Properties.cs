using Xunit;

// The import tests share Orchestrator's proxy and the environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
