using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SqlServerStandIn.Tests;
using welvaLix.DatabaseProviders;
using Xunit;
using ZalmeDor;
using ZalmeDor.Global;
using ZalmeDor.GUI;
using ZalmeDor.Services;
using ZalmeDor.Workspace;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Services.Tests
{
    /// <summary>
    /// The program's start on the stand-in: connection, providers, the logged-in person, the main
    /// window, then selvaNor loaded by name.
    /// </summary>
    public sealed class ServicesFixture : IDisposable
    {
        private readonly StandInServer m_Server = new StandInServer();
        private readonly SqlConnection m_Connection;
        private readonly frmWorkspace m_Workspace;

        public ServicesFixture()
        {
            m_Connection = new SqlConnection(m_Server.ConnectionString);
            m_Connection.Open();
            BaseGlobal.Global["Connection"] = m_Connection;
            BaseGlobal.Global["ConnectionString"] = m_Server.ConnectionString;
            new SQLDBProvider.SQLDBProviderAddin().BildItems();
            BaseGlobal.Global["Lice"] = oXDBProviderManager.DBProviders.GetProvider<IDBLice>().GetLice("admin");
            m_Workspace = new frmWorkspace(new MenuService().MenuStrip);
            calreNiaSingleton.WorkSpace = m_Workspace;
            m_Workspace.Show();
            Program.LoadAddins("selvaNor");
        }

        public static T Service<T>()
        {
            return (T)oXServices.Services.GetService(typeof(T));
        }

        /// <summary>
        /// Runs action; once a modal form of type D is up, step runs on it. A step that throws
        /// closes the form, and the exception fails the test.
        /// </summary>
        public static void Modal<D>(Action action, Action<D> step) where D : Form
        {
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                D dialog = Application.OpenForms.OfType<D>().FirstOrDefault();
                if (dialog != null && step != null)
                {
                    Action<D> run = step;
                    step = null;
                    dialog.BeginInvoke(new MethodInvoker(() =>
                    {
                        try { run(dialog); }
                        catch (Exception ex) { error = ex; dialog.Close(); }
                    }));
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
            Assert.Null(error);
            Assert.Null(step);
        }

        public void Dispose()
        {
            m_Workspace.Dispose();
            m_Connection.Close();
            SqlConnection.ClearAllPools();
            m_Server.Dispose();
        }
    }

    [CollectionDefinition("Services")]
    public class ServicesCollection : ICollectionFixture<ServicesFixture>
    {
    }
}
