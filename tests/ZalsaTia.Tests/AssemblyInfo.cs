using Xunit;

// Under Mono the test host can crash when test collections load classes at the same time, so
// they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
