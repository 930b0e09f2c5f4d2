using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SqlServerStandIn.Tests;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Xunit;
using ZalmeDor;
using ZalmeDor.Global;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLayer.Tests
{
    /// <summary>
    /// One stand-in database for all tests, with the providers and services set up as the program
    /// start does: the open connection and the connection string in the global settings, then the
    /// addins' BildItems.
    /// </summary>
    public sealed class DataLayerFixture : IDisposable
    {
        public static readonly Guid Root = new Guid("00000000-0000-0000-0000-000000000001");
        private readonly StandInServer m_Server = new StandInServer();
        private readonly SqlConnection m_Connection;

        public DataLayerFixture()
        {
            m_Connection = new SqlConnection(m_Server.ConnectionString);
            m_Connection.Open();
            BaseGlobal.Global["Connection"] = m_Connection;
            BaseGlobal.Global["ConnectionString"] = m_Server.ConnectionString;
            new SQLDBProvider.SQLDBProviderAddin().BildItems();
            new selvaNor.Services.ServicesAddinAttribute().BildItems();
        }

        public static T P<T>()
        {
            return oXDBProviderManager.DBProviders.GetProvider<T>();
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

        public void Dispose()
        {
            m_Connection.Close();
            SqlConnection.ClearAllPools();
            m_Server.Dispose();
        }
    }

    [CollectionDefinition("DataLayer")]
    public class DataLayerCollection : ICollectionFixture<DataLayerFixture>
    {
    }
}
