using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SqlServerStandIn.Tests;
using welvaLix.DatabaseProviders;
using Xunit;
using ZalmeDor;
using ZalmeDor.Global;
using ZalmeDor.Workspace;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lica.Tests
{
    /// <summary>
    /// The stand-in database and the program's start: connection, providers, services, the
    /// logged-in person, then the two addins loaded by name.
    /// </summary>
    public sealed class LicaFixture : IDisposable
    {
        private readonly StandInServer m_Server = new StandInServer();
        private readonly SqlConnection m_Connection;

        public LicaFixture()
        {
            m_Connection = new SqlConnection(m_Server.ConnectionString);
            m_Connection.Open();
            BaseGlobal.Global["Connection"] = m_Connection;
            BaseGlobal.Global["ConnectionString"] = m_Server.ConnectionString;
            new SQLDBProvider.SQLDBProviderAddin().BildItems();
            new selvaNor.Services.ServicesAddinAttribute().BildItems();
            BaseGlobal.Global["Lice"] = DB.GetLice("admin");
            Program.LoadAddins("LicaZaRabota;welvaLixDialogs");
        }

        public static IDBLice DB
        {
            get { return oXDBProviderManager.DBProviders.GetProvider<IDBLice>(); }
        }

        /// <summary>
        /// Runs action and closes every message box it opens, returning their captions; step, when
        /// given, runs once a modal dialog of type D is up.
        /// </summary>
        public static List<string> Modal<D>(Action action, Action step) where D : Form
        {
            List<string> captions = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                Form box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                D dialog = open.OfType<D>().FirstOrDefault();
                if (box != null)
                {
                    captions.Add(box.Text);
                    box.Close();
                }
                else if (step != null && dialog != null)
                {
                    dialog.BeginInvoke(step);
                    step = null;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return captions;
        }

        public void Dispose()
        {
            m_Connection.Close();
            SqlConnection.ClearAllPools();
            m_Server.Dispose();
        }
    }

    [CollectionDefinition("Lica")]
    public class LicaCollection : ICollectionFixture<LicaFixture>
    {
    }
}
