using Xunit;

// Data.Score, Time and the stand-in engine's scene are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
