// Mono loads types of the large engine assembly unsafely from several threads at once, and the
// window tests share one UI: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
