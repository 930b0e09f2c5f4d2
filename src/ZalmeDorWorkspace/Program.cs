using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using ZalmeDor.Global;
using ZalmeDor.GUI;
using ZalmeDor.Services;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// The start: the database connection, the main window, the menu service, then the addins
    /// that the "Addins" setting lists, in that order. The person that the "Lice" setting names
    /// is logged in as soon as the data providers are there, before the pads are built.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Impersonate.LoginUser.ImpersonateUser();

            string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            BaseGlobal.Global["Connection"] = connection;
            BaseGlobal.Global["ConnectionString"] = connectionString;

            MenuService menuService = new MenuService();
            frmWorkspace workspace = new frmWorkspace(menuService.MenuStrip);
            calreNiaSingleton.WorkSpace = workspace;
            oXServices.AddNewService(menuService);

            LoadAddins(ConfigurationManager.AppSettings["Addins"]);
            Application.Run(workspace);
        }

        /// <summary>
        /// Loads each listed assembly from the program's folder and builds the addin attributes
        /// applied to it.
        /// </summary>
        public static void LoadAddins(string addins)
        {
            foreach (string name in addins.Split(';'))
            {
                if (name.Trim().Length == 0)
                    continue;
                Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name.Trim() + ".dll"));
                foreach (AddinAttribute addin in assembly.GetCustomAttributes(typeof(AddinAttribute), false))
                    addin.BildItems();
                if (BaseGlobal.Global["Lice"] == null && oXDBProviderManager.DBProviders != null)
                    Login(ConfigurationManager.AppSettings["Lice"]);
            }
        }

        /// <summary>
        /// Puts the named person under "Lice"; a person that does not exist ends the start.
        /// </summary>
        private static void Login(string name)
        {
            CLice lice = oXDBProviderManager.DBProviders.GetProvider<IDBLice>().GetLice(name);
            if (lice == null)
            {
                MessageBox.Show("Лицето \"" + name + "\" не постои.", "welvaLix");
                Environment.Exit(1);
            }
            BaseGlobal.Global["Lice"] = lice;
        }
    }
}
