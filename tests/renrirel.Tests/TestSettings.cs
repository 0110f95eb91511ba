using Xunit;

// Mono's WinForms is not thread-safe: tests that create controls run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
