using welvaLix.DatabaseProviders;
using Welvalix.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lica.Tests
{
    /// <summary>
    /// The program's start: the services, then the two addins loaded by name.
    /// </summary>
    public sealed class LicaFixture : ProgramFixture
    {
        public LicaFixture()
        {
            Start("selvaNor;LicaZaRabota;welvaLixDialogs");
        }

        public static IDBLice DB
        {
            get { return P<IDBLice>(); }
        }
    }

    [CollectionDefinition("Lica")]
    public class LicaCollection : ICollectionFixture<LicaFixture>
    {
    }
}
