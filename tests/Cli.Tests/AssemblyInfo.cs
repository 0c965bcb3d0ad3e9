// The command line writes to Console: tests that redirect it run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
