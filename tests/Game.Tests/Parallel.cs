// Each test starts its own host process, so they may run side by side.
[assembly: Xunit.CollectionBehavior(MaxParallelThreads = 2)]
