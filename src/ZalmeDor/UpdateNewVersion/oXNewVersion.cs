using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace ZalmeDor.UpdateNewVersion
{
    /// <summary>
    /// Help > Update: looks in the update folder that the "UpdateFolder" setting names for a newer
    /// build of the program and, when the user agrees, puts it in place of the installed one for
    /// the next start.
    /// </summary>
    public static class oXNewVersion
    {
        public static void Get()
        {
            string folder = ConfigurationManager.AppSettings["UpdateFolder"];
            string installed = Application.ExecutablePath;
            string update = string.IsNullOrEmpty(folder) ? null : Path.Combine(folder, Path.GetFileName(installed));

            if (update == null || !File.Exists(update) || !IsNewer(update, installed))
            {
                MessageBox.Show("Програмата е најнова.");
                return;
            }

            if (MessageBox.Show("Има нова верзија на програмата. Да се инсталира?", oXMultiLang.Language.GetString("STR_Update_App"),
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            string target = AppDomain.CurrentDomain.BaseDirectory;
            // The running program keeps its own files open: each is replaced, not written into.
            foreach (string file in Directory.GetFiles(folder))
            {
                File.Delete(Path.Combine(target, Path.GetFileName(file)));
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            MessageBox.Show("Новата верзија е инсталирана и ќе се користи при следното стартување.");
        }

        private static bool IsNewer(string update, string installed)
        {
            Version newVersion = System.Reflection.AssemblyName.GetAssemblyName(update).Version;
            Version oldVersion = System.Reflection.AssemblyName.GetAssemblyName(installed).Version;
            if (newVersion != oldVersion)
                return newVersion > oldVersion;
            return File.GetLastWriteTimeUtc(update) > File.GetLastWriteTimeUtc(installed);
        }
    }
}
