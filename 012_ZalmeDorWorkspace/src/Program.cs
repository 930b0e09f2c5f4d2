using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZalmeDor.GUI;
using ZalmeDor.Services;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// The start: the main window, the menu service, then the addins that the "Addins" setting
    /// lists, in that order.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();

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
            }
        }
    }
}
