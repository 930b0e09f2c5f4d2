using System;
using System.Collections.Generic;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Welvalix.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLayer.Tests
{
    /// <summary>
    /// One stand-in database for all tests, with the providers and services set up as the program
    /// start does, without login or other addins.
    /// </summary>
    public sealed class DataLayerFixture : ProgramFixture
    {
        public DataLayerFixture()
        {
            new selvaNor.Services.ServicesAddinAttribute().BildItems();
        }

        /// <summary>A new person in a new group under the root that holds the given paths.</summary>
        public static Guid NovaGrupa(string lice, params string[] paths)
        {
            CCategory grupa = new CCategory();
            grupa.Name = "Grupa " + lice;
            P<IDBCategory>().SaveCategory(grupa, Root);
            CLice novo = new CLice();
            novo.Lice = lice;
            P<IDBLice>().SnimiLice(novo);
            P<IDBSecurityProvider>().AddLicaInGroup(new List<CLice> { novo }, grupa.ID);
            P<IDBSecurityProvider>().AddPermissionPathToGroup(new List<string>(paths), grupa.ID);
            return grupa.ID;
        }
    }

    [CollectionDefinition("DataLayer")]
    public class DataLayerCollection : ICollectionFixture<DataLayerFixture>
    {
    }
}
