/*
 * Runs xunit tests in the shared "Services" collection, so every class here uses one
 * ServicesFixture: the program started with its main window, the addins loaded and one seeded
 * database kept across tests. The tests cover a grid column that shows zone names for IDs,
 * document numbering and configuration codes, the print service showing its list dialog, and the
 * updater replacing the installed executable. Numbering counters and configuration rows live in
 * that shared database, so the expected values assume no earlier test in the collection used the
 * same codes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using welvaLix.IServices;
using welvaLix.Printing;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.UpdateNewVersion;

namespace Services.Tests
{
    /// <summary>
    /// A DGVDatabaseCollumn over zone IDs, looked up through the registered IDBDGVColumn.
    /// </summary>
    [Collection("Services")]
    public class DGVDatabaseCollumnTests
    {
        /// <summary>Each key in turn put in the cell and shown; then the last one shown again, as the next paint does.</summary>
        private static object Shown(params object[] ids)
        {
            // The grid sits on a shown form, and the using block disposes the form together with
            // its grid.
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Columns.Add(new DGVDatabaseCollumn("tblZoni", "ID", "Ime"));
                form.Controls.Add(grid);
                form.Show();
                // Adding a row with the first key creates row 0; column 0 is the only column.
                grid.Rows.Add(ids[0]);
                foreach (object id in ids)
                {
                    grid.Rows[0].Cells[0].Value = id;
                    // Each key is formatted right after it is set, as a paint would do, so any
                    // state the column keeps from an earlier key is in place before the last one;
                    // the value itself is discarded.
                    object shown = grid.Rows[0].Cells[0].FormattedValue;
                }
                return grid.Rows[0].Cells[0].FormattedValue;
            }
        }

        [Fact]
        public void ACellShowsTheZoneNameForItsID()
        {
            // Key 2 must resolve to the zone name seeded for it.
            Assert.Equal("Индустриска зона Југ", Shown(2));
        }

        [Fact]
        public void AnIDWithNoZoneShowsItself()
        {
            // Key 99 has no zone row, so the cell shows the key's own text.
            Assert.Equal("99", Shown(99));
        }

        [Fact]
        public void AClearedIDShowsNoZone()
        {
            // Key 2 is shown first and then cleared to null; the expected empty string means
            // nothing from key 2 remains.
            Assert.Equal("", Shown(2, null));
        }
    }

    /// <summary>
    /// The services selvaNor registers, on the seeded numbering and configuration rows.
    /// </summary>
    [Collection("Services")]
    public class DokumentNumberServiceTests
    {
        /// <summary>
        /// xunit builds a new class instance for each test, so the service is fetched again from
        /// the running program every time.
        /// </summary>
        private readonly IDokumentNumberService m_Service = ServicesFixture.Service<IDokumentNumberService>();

        [Fact]
        public void GetDokumentBroj_CountsUpPerNumberingCode()
        {
            // Each numbering code keeps its own counter: Opomena gives 1 and then 2, while Period
            // still starts at 1.
            Assert.Equal("1", m_Service.GetDokumentBroj(DokumentNumeracija.Opomena));
            Assert.Equal("2", m_Service.GetDokumentBroj(DokumentNumeracija.Opomena));
            Assert.Equal("1", m_Service.GetDokumentBroj(DokumentNumeracija.Period));
        }

        [Fact]
        public void GetTuzbaArhivkiBroj_PrefixesTheDefaultValue()
        {
            Assert.Equal("241", m_Service.GetTuzbaArhivkiBroj());
        }

        [Fact]
        public void GetIzvrsitelSifra_PrefixesTheStoredValue_ThreeDigits()
        {
            // The configuration row is changed in the shared database and stays changed for later
            // tests in the collection.
            IDBConfigProvider config = oXDBProviderManager.DBProviders.GetProvider<IDBConfigProvider>();
            IConfigObject sifra = config.GetConfig("IZVSITEL_SIFRA");
            sifra.Vrednost = "B";
            config.SaveConfig(sifra);

            // The stored "B" is followed by a three-digit number, so the first value is "001".
            Assert.Equal("B001", m_Service.GetIzvrsitelSifra());
        }
    }

    [Collection("Services")]
    public class PrintServiceTests
    {
        [Fact]
        public void PrintSpisokParceli_ShowsTheListReport()
        {
            // Modal calls PrintSpisokParceli with an empty list; once a visible frmSpisok appears,
            // the step closes it so the call can return, and Modal fails the test if no such
            // dialog appeared.
            ServicesFixture.Modal<frmSpisok>(
                () => ServicesFixture.Service<IPrintService>().PrintSpisokParceli(new List<CParcela>()),
                form => form.Close());
        }
    }

    [Collection("Services")]
    public class UpdateTests
    {
        /// <summary>
        /// A newer build of the program in the update folder, Yes: the installed file, held open as
        /// the running program holds its own, is replaced, so what is open stays the old build.
        /// </summary>
        [Fact]
        public void Update_ReplacesTheInstalledFileWhileItIsOpen()
        {
            string folder = Path.GetFullPath(ConfigurationManager.AppSettings["UpdateFolder"]);
            string name = Path.GetFileName(Application.ExecutablePath);
            string update = Path.Combine(folder, name);
            string installed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            Directory.CreateDirectory(folder);
            // The update folder gets a copy of the running executable. Its write time is set an
            // hour later, so it is later than the installed file written just after.
            File.Copy(Application.ExecutablePath, update, true);
            File.SetLastWriteTimeUtc(update, DateTime.UtcNow.AddHours(1));
            // The installed file holds only "old", so a replaced file is easy to tell apart.
            File.WriteAllText(installed, "old");
            try
            {
                // FileShare.Delete lets the file be deleted or renamed while this reader keeps it
                // open.
                using (StreamReader open = new StreamReader(new FileStream(installed, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete)))
                {
                    // Every message box the updater shows is answered "Yes", and exactly two boxes
                    // are expected.
                    Assert.Equal(2, ServicesFixture.Modal<Form>(oXNewVersion.Get, null, "Yes").Count);
                    // The open handle still reads the old content after the replacement.
                    Assert.Equal("old", open.ReadToEnd());
                }
                // After the reader closes, the installed path holds exactly the update's bytes.
                Assert.Equal(File.ReadAllBytes(update), File.ReadAllBytes(installed));
            }
            finally
            {
                File.Delete(installed);
                Directory.Delete(folder, true);
            }
        }
    }
}
