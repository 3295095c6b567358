using Xunit;

// The test classes run one at a time. Mono's System.Drawing (libgdiplus built with Pango and
// fontconfig) is not safe to call from several threads at once, and many classes here make
// WinForms controls: run side by side, their fonts and text corrupted the heap and crashed the
// test host now and then.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
