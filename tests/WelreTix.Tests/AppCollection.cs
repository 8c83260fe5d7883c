using Xunit;

namespace WelreTix.Tests
{
    // Forms state is process-wide: every test that starts the app runs in this one collection, never in parallel.
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection
    {
    }
}
