using Xunit;

// Mono's WinForms driver and libgdiplus are not safe for windows made on several threads at once
[assembly: CollectionBehavior(DisableTestParallelization = true)]
