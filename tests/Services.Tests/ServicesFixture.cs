using Welvalix.Tests;
using Xunit;
using ZalmeDor.Services;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Services.Tests
{
    /// <summary>
    /// The program's start with the main window, then selvaNor loaded by name.
    /// </summary>
    public sealed class ServicesFixture : ProgramFixture
    {
        public ServicesFixture()
        {
            Start("selvaNor", true);
        }

        public static T Service<T>()
        {
            return (T)oXServices.Services.GetService(typeof(T));
        }
    }

    [CollectionDefinition("Services")]
    public class ServicesCollection : ICollectionFixture<ServicesFixture>
    {
    }
}
