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
using ZalmeDor.GUI;
using ZalmeDor.Services;
using ZalmeDor.Workspace;

namespace Welvalix.Tests
{
    /// <summary>
    /// The program's start on the stand-in: the open connection and its string in the global
    /// settings, then the data providers; Start does the rest.
    /// </summary>
    public abstract class ProgramFixture : IDisposable
    {
        public static readonly Guid Root = new Guid("00000000-0000-0000-0000-000000000001");
        private readonly StandInServer m_Server = new StandInServer();
        private readonly SqlConnection m_Connection;

        public MenuService Menu { get; private set; }
        public frmWorkspace Workspace { get; private set; }

        protected ProgramFixture()
        {
            m_Connection = new SqlConnection(m_Server.ConnectionString);
            m_Connection.Open();
            BaseGlobal.Global["Connection"] = m_Connection;
            BaseGlobal.Global["ConnectionString"] = m_Server.ConnectionString;
            new SQLDBProvider.SQLDBProviderAddin().BildItems();
        }

        /// <summary>
        /// Admin logged in; with workspace the main window and its menu service; then the addins
        /// loaded by name as the "Addins" setting lists them (services: "selvaNor"). The window shows last.
        /// </summary>
        protected void Start(string addins, bool workspace = false)
        {
            LogIn("admin");
            if (workspace)
            {
                Menu = new MenuService();
                Workspace = new frmWorkspace(Menu.MenuStrip);
                calreNiaSingleton.WorkSpace = Workspace;
                oXServices.AddNewService(Menu);
            }
            Program.LoadAddins(addins);
            if (workspace)
                Workspace.Show();
        }

        public static T P<T>()
        {
            return oXDBProviderManager.DBProviders.GetProvider<T>();
        }

        public static void LogIn(string lice)
        {
            BaseGlobal.Global["Lice"] = P<IDBLice>().GetLice(lice);
        }

        /// <summary>
        /// Runs action; each message box it opens is answered with the button named answer (a box
        /// without one, with its first button), and step runs once on the first visible dialog of
        /// type D. A step that throws closes the dialog and fails the test. Returns the boxes' captions.
        /// </summary>
        public static List<string> Modal<D>(Action action, Action<D> step, string answer = "OK") where D : Form
        {
            List<string> texts = new List<string>();
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                Form box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                D dialog = open.OfType<D>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    texts.Add(box.Text);
                    timer.Stop();
                    box.BeginInvoke((Action)(() => box.Controls.OfType<Button>().OrderBy(b => b.Text != answer).First().PerformClick()));
                    timer.Start();
                }
                else if (step != null && dialog != null)
                {
                    Action<D> run = step;
                    step = null;
                    dialog.BeginInvoke((Action)(() =>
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
            return texts;
        }

        public void Dispose()
        {
            if (Workspace != null)
                Workspace.Dispose();
            m_Connection.Close();
            SqlConnection.ClearAllPools();
            m_Server.Dispose();
        }
    }
}
