// The program's parts are singletons (JRA, CodeConverter) and the feed folder is read from the
// environment, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
