using Xunit;

// Mono's Windows Forms is not safe when windows of several test classes open at once: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
