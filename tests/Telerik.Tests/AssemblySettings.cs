using Xunit;

// The tests share one WinForms message loop per thread, the user's registry and settings file,
// and the machine registry store the placeholder suites are registered in: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
