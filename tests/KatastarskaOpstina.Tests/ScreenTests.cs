/*
 * UI tests for the municipality screen. The fixture starts the program with the addin loaded by
 * name. Each test opens the screen through the pad path, as the menu does, and puts it in a shown
 * Form that Dispose closes after the test. The tests drive the screen with button clicks, typed
 * text and grid keys sent to ProcessCmdKey, then check the database through the provider and the
 * grid's rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Welvalix.Tests;
using Xunit;
using ZalmeDor;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KatastarskaOpstina.Tests
{
    /// <summary>
    /// The program's start with welvaLixKatastarskaOpstina loaded by name.
    /// </summary>
    public sealed class ScreenFixture : ProgramFixture
    {
        /// <summary>
        /// Start loads the named addin the way the program start does, once for all tests in the
        /// class.
        /// </summary>
        public ScreenFixture()
        {
            Start("welvaLixKatastarskaOpstina");
        }
    }

    public class ScreenTests : IClassFixture<ScreenFixture>, IDisposable
    {
        private readonly Form m_Form = new Form();
        private readonly Control m_Screen;
        private readonly oXDataGrid m_Grid;

        /// <summary>
        /// Opens the screen the way the Azuriranja pad does: the addin registered under its path.
        /// </summary>
        public ScreenTests(ScreenFixture fixture)
        {
            // The screen is placed in a shown form before the tests run, because Focus and
            // PerformClick do nothing on controls that are not visible.
            m_Screen = Open();
            m_Form.Controls.Add(m_Screen);
            m_Form.Show();
            m_Grid = (oXDataGrid)Find("dgKatastarskiOpstini");
        }

        private static Control Open()
        {
            // The pad is looked up first under its parent path and then by its own path, and each
            // call gives fresh window content.
            IWorkSpaceAddin addin = calreNiaAddins.Addins.FindConfigPadsByParentPath("welvaLix\\Azuriranja\\")
                .FindConfigPadByPath("welvaLix\\Azuriranja\\welvaLix.KatastarskaOpstina\\");
            return addin.GetWindowContent().Control;
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        private Control Find(string name)
        {
            // The search goes through all nested controls. Single fails if no control, or more
            // than one, has the name.
            return m_Screen.Controls.Find(name, true).Single();
        }

        private void Click(string button)
        {
            ((Button)Find(button)).PerformClick();
        }

        private void Key(Keys key)
        {
            Message msg = new Message();
            // ProcessCmdKey is not public, so it is invoked by reflection with an empty Message,
            // and the grid handles the key as it would a keystroke.
            typeof(oXDataGrid).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_Grid, new object[] { msg, key });
        }

        private void Type(string sifra, string ime, string opis)
        {
            Find("btxtSifra").Text = sifra;
            Find("btxtIme").Text = ime;
            Find("btxtOpis").Text = opis;
        }

        private static CKatastarskaOpstina[] Stored(string sifra)
        {
            // Reads straight from the provider, not from the screen's list, so the check shows
            // what was really stored.
            return oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>().GetAllOpstini().Where(o => o.Sifra == sifra).ToArray();
        }

        private static string[] Listed(DataGridView grid)
        {
            // The first cell of each row is read as the code.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        private CKatastarskaOpstina Current
        {
            // The entry under the grid's cursor, read from its BindingSource.
            get { return (CKatastarskaOpstina)((BindingSource)m_Grid.DataSource).Current; }
        }

        private void SaveNew(string sifra, string ime)
        {
            Click("lblNew");
            Type(sifra, ime, "opis " + sifra);
            Click("lblSave");
        }

        [Fact]
        public void New_TypedAndSaved_IsStoredListedAndStillThereWhenReopened()
        {
            SaveNew("N1", "Nova");

            CKatastarskaOpstina stored = Stored("N1").Single();
            Assert.Equal("Nova", stored.Ime);
            Assert.Equal("opis N1", stored.Opis);
            Assert.Contains("N1", Listed(m_Grid));
            // A successful save turns Save off.
            Assert.False(Find("lblSave").Enabled);

            // A second screen reads its list from the database, so a row that was only added to
            // the first screen's list would not show here.
            using (Control reopened = Open())
                Assert.Contains("N1", Listed((DataGridView)reopened.Controls.Find("dgKatastarskiOpstini", true)[0]));
        }

        /// <summary>
        /// Edit and delete right after saving act on the stored row, not on one with ID 0.
        /// </summary>
        [Fact]
        public void EnterEditsTheJustSavedRow_AndSaveUpdatesIt()
        {
            SaveNew("E1", "Staro");

            // Enter on the grid puts the row just saved into edit mode.
            Key(Keys.Enter);
            Find("btxtIme").Text = "Novo";
            Click("lblSave");

            Assert.Equal("Novo", Stored("E1").Single().Ime);
            // The update is stored and also shows in the grid's current entry.
            Assert.Equal("Novo", Current.Ime);
        }

        /// <summary>
        /// An update that the database refuses leaves the screen marked unsaved.
        /// </summary>
        [Fact]
        public void FailedUpdate_LeavesTheScreenDirty()
        {
            SaveNew("F1", "Staro");
            Key(Keys.Enter);
            Find("btxtIme").Text = "Novo";

            // The provider's open connection is swapped for a new, unconfigured SqlConnection, so
            // the update throws, and the finally block puts the original back for later tests.
            SQLDBProvider.CDBKatastarskiOpstini db = (SQLDBProvider.CDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();
            System.Data.SqlClient.SqlConnection open = db.Connection;
            db.Connection = new System.Data.SqlClient.SqlConnection();
            try { Assert.ThrowsAny<Exception>(() => Click("lblSave")); }
            finally { db.Connection = open; }

            // The error leaves the screen marked dirty, so the change is not taken as saved.
            Assert.True(((IWindowContent)m_Screen).IsDirty);
        }

        [Fact]
        public void DeleteKeyRemovesTheJustSavedRow()
        {
            SaveNew("D1", "Brisi");

            // Delete acts on the row just saved and removes it from both the database and the
            // grid.
            Key(Keys.Delete);

            Assert.Empty(Stored("D1"));
            Assert.DoesNotContain("D1", Listed(m_Grid));
        }

        [Fact]
        public void Cancel_DropsEditedValuesAndTheUnsavedNewRow()
        {
            SaveNew("C1", "Originalno");
            Click("lblEdit");
            Find("btxtIme").Text = "Smeneto";
            // Leaving the box writes the name into the entry, as a user's Tab does.
            Find("btxtIme").Focus();
            Find("btxtSifra").Focus();
            Assert.Equal("Smeneto", Current.Ime);
            // Cancel undoes the value already written into the entry, not just the text box.
            Click("lblCancel");
            Assert.Equal("Originalno", ((BindingSource)m_Grid.DataSource).Cast<CKatastarskaOpstina>().Single(o => o.Sifra == "C1").Ime);

            // Insert on the grid starts a new row, as the New button does.
            Key(Keys.Insert);
            Type("C2", "Neznimeno", "");
            Click("lblCancel");

            Assert.Empty(Stored("C2"));
            Assert.DoesNotContain("C2", Listed(m_Grid));
            // Cancelling the new row stores nothing and leaves the earlier row as it was.
            Assert.Equal("Originalno", Stored("C1").Single().Ime);
        }

        /// <summary>
        /// The broken rule is shown in a message box titled with its name (closed here by a timer),
        /// and the screen stays in new mode with nothing stored.
        /// </summary>
        [Theory]
        [InlineData("", "Bez sifra", "Sifra")]
        [InlineData("R1", "", "Ime")]
        public void SaveWithoutCodeOrName_ShowsTheBrokenRuleAndStoresNothing(string sifra, string ime, string rule)
        {
            // The count before the save attempt, so the check afterwards shows that nothing was
            // added.
            int count = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>().GetAllOpstini().Count;
            // Modal runs the clicks and returns strings caught while they ran; the last one is
            // taken as the title of the message box.
            string shown = ScreenFixture.Modal<Form>(() =>
            {
                Click("lblNew");
                Type(sifra, ime, "");
                Click("lblSave");
            }, null).LastOrDefault();

            Assert.Equal(rule, shown);
            // Save stays on, because the screen is still in new mode after the rule check failed.
            Assert.True(Find("lblSave").Enabled);
            Assert.Equal(count, oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>().GetAllOpstini().Count);
        }
    }
}
