using Xunit;

// Every test drives Windows Forms windows on one X display, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
