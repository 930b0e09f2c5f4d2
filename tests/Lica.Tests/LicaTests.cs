/*
 * Tests the persons screen and the change-password dialog against the program started once by the
 * shared "Lica" collection fixture. People stored in one test stay for the next. Tests that need
 * an existing person store it through the provider before opening the screen, so the screen's list
 * includes it. Commands are clicked through Modal, which returns the captions of the message boxes
 * they raised, so an empty array means the command went through without a message. The password
 * tests build the dialog with the dialog factory and type each pair of entries while it is shown
 * modal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.Dialogs.ChangeLicePassword;
using Xunit;
using ZalmeDor;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using ZalmeDor.Workspace;
using static Lica.Tests.LicaFixture;
using static Welvalix.Tests.ProgramFixture;

namespace Lica.Tests
{
    /// <summary>
    /// The persons screen as the pad opens it, driven through its command buttons.
    /// </summary>
    [Collection("Lica")]
    public class PersonsScreenTests : IDisposable
    {
        private readonly Form m_Host = new Form();
        private IWindowContent m_Screen;

        private void Open()
        {
            // Open is called after any Stored call in a test, because the screen's list is read
            // when it opens.
            m_Screen = calreNiaAddins.Addins.FindConfigPadByPath(@"welvaLix\Azuriranja\LicaZaRabota\").GetWindowContent();
            m_Host.Size = new System.Drawing.Size(900, 640);
            m_Host.Controls.Add(m_Screen.Control);
            m_Host.Show();
        }

        public void Dispose()
        {
            m_Host.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Single throws when the name is missing or repeated, so a renamed control fails the
            // test at once.
            return (T)m_Screen.Control.Controls.Find(name, true).Single();
        }

        private string[] Listed()
        {
            // The first cell of each row holds the person's key.
            return Find<oXDataGrid>("dgLica").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        /// <summary>
        /// Clicks a command button and returns the captions of the message boxes it showed.
        /// </summary>
        private string[] Click(string button)
        {
            return Modal<Form>(() => Find<Button>(button).PerformClick(), null).ToArray();
        }

        private void Select(string lice)
        {
            oXDataGrid grid = Find<oXDataGrid>("dgLica");
            // The row is found by the key's index in Listed. A key that is not listed gives -1,
            // and Rows[-1] throws.
            grid.CurrentCell = grid.Rows[Array.IndexOf(Listed(), lice)].Cells[0];
        }

        private static CLice Stored(string lice)
        {
            // Every field is filled, with Aktivno "D", so the record is complete when the screen
            // opens it for Edit or Delete.
            CLice novo = new CLice { Lice = lice, LiceIme = "Ime " + lice, Jazik = "MK", Aktivno = "D", Password = "p" };
            DB.SnimiLice(novo);
            return novo;
        }

        private void Fill(string lice, string liceIme, string jazik, string aktivno, string password)
        {
            Find<TextBox>("btxtLice").Text = lice;
            Find<TextBox>("btxtLiceIme").Text = liceIme;
            Find<TextBox>("btxtJazik").Text = jazik;
            Find<TextBox>("btxtAktivno").Text = aktivno;
            Find<TextBox>("btxtPassword").Text = password;
        }

        [Fact]
        public void New_Save_StoresThePersonAndListsIt()
        {
            Open();
            // "admin" is a person the test expects to be present when the screen opens.
            Assert.Contains("admin", Listed());

            Click("lblNew");
            Fill("novo", "Novo Lice", "EN", "Н", "tajna");
            // No message box on Save means every rule passed.
            Assert.Empty(Click("lblSave"));

            CLice stored = DB.GetLice("novo");
            Assert.Equal(new[] { "Novo Lice", "EN", "Н", "tajna" }, new[] { stored.LiceIme, stored.Jazik, stored.Aktivno, stored.Password });
            Assert.Contains("novo", Listed());
        }

        [Fact]
        public void Edit_Save_UpdatesThePerson_WithTheKeyFixed()
        {
            Stored("izmena");
            Open();
            Select("izmena");

            Click("lblEdit");
            // In edit mode the key box is read-only, so only the other fields can change.
            Assert.True(Find<TextBox>("btxtLice").ReadOnly);
            Find<TextBox>("btxtLiceIme").Text = "Izmeneto";
            Assert.Empty(Click("lblSave"));

            Assert.Equal("Izmeneto", DB.GetLice("izmena").LiceIme);
        }

        [Fact]
        public void Delete_RemovesThePerson()
        {
            Stored("brisi");
            Open();
            Select("brisi");

            Click("lblDelete");

            // CheckLice reports whether a person with this key is stored; false means the delete
            // reached the store.
            Assert.False(DB.CheckLice("brisi"));
            Assert.DoesNotContain("brisi", Listed());
        }

        [Theory]
        [InlineData("prazno", "", "D", "LiceIme")]
        [InlineData("aktivno", "Ime", "X", "Aktivno1")]
        [InlineData("admin", "Ime", "D", "Lice")]
        public void Save_WithABrokenRule_ShowsItAndStoresNothing(string lice, string liceIme, string aktivno, string rule)
        {
            // The count before the save is compared with the count after, so a refused save that
            // still stored a row is caught.
            int before = DB.GetLica().Count;
            Open();

            Click("lblNew");
            Fill(lice, liceIme, "MK", aktivno, "p");

            // Each case breaks one rule and expects one caption naming it: empty LiceIme, Aktivno
            // "X", or the existing key "admin".
            Assert.Equal(new[] { rule }, Click("lblSave"));
            Assert.Equal(before, DB.GetLica().Count);
            // The admin case must not overwrite the stored admin either.
            Assert.Equal("Администратор", DB.GetLice("admin").LiceIme);
        }
    }

    /// <summary>
    /// The change-password dialog as the dialog factory builds it, shown as a workspace dialog.
    /// </summary>
    [Collection("Lica")]
    public class ChangePasswordTests
    {
        /// <summary>
        /// Types each pair of entries (new, confirmation) and presses OK after each.
        /// </summary>
        private static string[] ChangePassword(CLice lice, params string[] unosi)
        {
            // The factory gets the person as its argument, and Assert.Same checks that the dialog
            // holds that exact instance, so a stored password lands on it.
            IDialogContent content = CIDEDialogFcatory.Factory.Build("IChangeLicePassword", new object[] { lice });
            Assert.Same(lice, ((IChangeLicePassword)content).Lice);
            using (WorkspaceDialog dialog = new WorkspaceDialog(content))
            {
                return Modal<WorkspaceDialog>(() => dialog.ShowWorkspaceDialog(null), _ =>
                {
                    // Entries are taken in pairs of new password and confirmation, with OK pressed
                    // after each pair. An odd count makes unosi[i + 1] throw.
                    for (int i = 0; i < unosi.Length; i += 2)
                    {
                        content.Control.Controls["txtNovaLozinka"].Text = unosi[i];
                        content.Control.Controls["txtPotvrdaLozinka"].Text = unosi[i + 1];
                        dialog.PreformClick(WorkspaceDialogButtons.OK);
                    }
                }).ToArray();
            }
        }

        [Fact]
        public void TwoEqualEntries_StoreTheNewPassword()
        {
            CLice lice = new CLice { Lice = "lozinka", LiceIme = "L", Jazik = "MK", Aktivno = "D", Password = "stara" };
            DB.SnimiLice(lice);

            Assert.Empty(ChangePassword(lice, "nova", "nova"));

            Assert.Equal("nova", DB.GetLice("lozinka").Password);
        }

        /// <summary>
        /// The refusal keeps the dialog open, so the next two equal entries are stored through it.
        /// </summary>
        [Fact]
        public void TwoDifferentEntries_AreRefused_AndTheDialogStaysOpen()
        {
            CLice lice = new CLice { Lice = "razlicni", LiceIme = "R", Jazik = "MK", Aktivno = "D", Password = "stara" };
            DB.SnimiLice(lice);

            // The mismatched pair a/b raises one message box and the dialog stays open. The equal
            // pair c/c then goes through, so "c" is stored and not "a" or "b".
            Assert.Equal(new[] { "STR_ChangeLicePassword" }, ChangePassword(lice, "a", "b", "c", "c"));

            Assert.Equal("c", DB.GetLice("razlicni").Password);
        }
    }
}
