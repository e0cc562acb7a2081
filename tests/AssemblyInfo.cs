using Xunit;

// The app keeps its state in statics (AppManager, the container, the device), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
