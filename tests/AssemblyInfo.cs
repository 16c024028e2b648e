using Xunit;

// The parts share state through the AppDomain and static settings, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
