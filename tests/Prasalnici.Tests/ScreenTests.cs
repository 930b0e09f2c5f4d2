/*
 * Tests the parcel query screen, opened from the addin under the IndustriskiZoni pad path: its
 * search filters, the details view and the printouts. The fixture stores three parcels. 11/1 is in
 * Општина А, zone 1, area 500, water Да, with two owners of which Јованов is for sale. 12/1 is in
 * А, zone 2, area 1500, water Не. 21/1 is in Б, zone 3, area 3000, water Да. Each test sets
 * filters by typing and raising Validated or by picking in a popup, then clicks btnBaraj and
 * compares the sorted listed numbers. Details and reports open as modal forms, which the local
 * Modal reads on a timer and then closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using welvaLix.Printing;
using Welvalix.Tests;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.GUI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Prasalnici.Tests
{
    /// <summary>
    /// The program's start with welvaLixPrasalnici loaded by name, and three parcels in different
    /// municipalities, zones, areas and water supply.
    /// </summary>
    public sealed class ScreenFixture : ProgramFixture
    {
        public ScreenFixture()
        {
            // The program is started before anything is stored through P.
            Start("welvaLixPrasalnici");

            CKatastarskaOpstina a = new CKatastarskaOpstina { Sifra = "PA", Ime = "Општина А" };
            CKatastarskaOpstina b = new CKatastarskaOpstina { Sifra = "PB", Ime = "Општина Б" };
            P<IDBKatastarskiOpstini>().Snimi(a);
            P<IDBKatastarskiOpstini>().Snimi(b);
            ((SQLDBProvider.CDBZoni)P<IDBZoni>()).SnimiZona(new CZona { ZonaSifra = "З3", ZonaIme = "Индустриска зона Запад" });
            Snimi("11/1", a, 1, 500, DaNeEnum.Да, new CSopstvenikParcela { Prezime = "Петровски", Ime = "Марко" },
                new CSopstvenikParcela { Prezime = "Јованов", Ime = "Петар", Prodazba = true });
            Snimi("12/1", a, 2, 1500, DaNeEnum.Не);
            Snimi("21/1", b, 3, 3000, DaNeEnum.Да);
        }

        private static void Snimi(string broj, CKatastarskaOpstina opstina, int zona, float povrsina, DaNeEnum vodovod, params CSopstvenikParcela[] sopstvenici)
        {
            // The property sheet is "ИЛ-" plus the number, for example "ИЛ-21/1". The sheet search
            // test relies on this.
            P<IDBParceli>().SnimiParcela(new CParcela
            {
                BrojNaKP = broj, ImotenList = "ИЛ-" + broj, KatastarskaOpstina = opstina, Zona = P<IDBZoni>().GetZonaPoID(zona),
                Povrsina = povrsina, Vodovod = vodovod, Sopstvenici = sopstvenici.ToList()
            });
        }
    }

    public class ScreenTests : IClassFixture<ScreenFixture>, IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Form m_Form = new Form();
        private readonly Control m_Screen;

        /// <summary>
        /// Opens the screen the way the IndustriskiZoni pad does: the addin registered under its path.
        /// </summary>
        public ScreenTests(ScreenFixture fixture)
        {
            IWorkSpaceAddin addin = calreNiaAddins.Addins.FindConfigPadsByParentPath("welvaLix\\IndustriskiZoni\\")
                .FindConfigPadByPath("welvaLix\\IndustriskiZoni\\Prasalnici\\");
            // A new screen per test, since xUnit creates a new instance of the class for each
            // test.
            m_Screen = addin.GetWindowContent().Control;
            m_Form.Controls.Add(m_Screen);
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        private Control Find(string name)
        {
            return m_Screen.Controls.Find(name, true).Single();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, Private, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Types into a box and leaves it.
        /// </summary>
        private void TypeInto(string box, string text)
        {
            Find(box).Text = text;
            // Validated is raised because the typed text alone does not count as leaving the box.
            Raise(Find(box), "OnValidated", EventArgs.Empty);
        }

        /// <summary>
        /// Types into a lookup box, opens its popup by name and accepts the first row with Enter.
        /// </summary>
        private void Pick(string box, string popup, string text)
        {
            Find(box).Text = text;
            // The popup is a private field declared on the screen's own type, and it is opened on
            // the typed text.
            Form form = (Form)m_Screen.GetType().GetField(popup, Private).GetValue(m_Screen);
            form.GetType().GetMethod("ShowByValueMember").Invoke(form, null);
            Raise(form.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        private void Click(string button)
        {
            ((Button)Find(button)).PerformClick();
        }

        private string[] Search()
        {
            Click("btnBaraj");
            // Only the BrojNaKP column is returned, sorted, so the order of rows on screen does
            // not matter.
            return Cells((DataGridView)Find("dgParceli"), "BrojNaKP");
        }

        private static string[] Cells(DataGridView grid, string column)
        {
            // Convert.ToString turns a null cell into "". Rows are sorted with the default string
            // comparer.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).OrderBy(s => s).ToArray();
        }

        private void Select(string broj)
        {
            DataGridView grid = (DataGridView)Find("dgParceli");
            // Single throws if the number is not listed or is listed twice.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BrojNaKP"].Value == broj).Cells[0];
        }

        /// <summary>
        /// Runs action; the modal form it opens is read by a timer inside its modal loop, then
        /// closed. Null when no form opened; a failed read fails the test.
        /// </summary>
        private static T Modal<T>(Action action, Func<Form, T> read) where T : class
        {
            T result = null;
            Exception error = null;
            // A WinForms Timer ticks on the UI thread while a message loop runs, so it fires
            // inside the modal form's loop while action is blocked.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The first open form that is modal is taken; ticks before it appears just
                    // return.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (form == null)
                        return;
                    // The timer is stopped before the read so a slow read cannot be entered twice.
                    timer.Stop();
                    try { result = read(form); }
                    catch (Exception ex) { error = ex; }
                    finally { form.Close(); }
                };
                timer.Start();
                action();
            }
            Assert.Null(error);
            return result;
        }

        private static string[] Report(Form form, string source, string column)
        {
            // Each report data table is shown in a grid named after its data source, and the
            // column is read sorted.
            return Cells((DataGridView)form.Controls.Find(source, true).Single(), column);
        }

        [Fact]
        public void Zone_PickedThroughItsPopup_AndClearedAgain()
        {
            // Zone 2, the one holding 12/1, is picked by the start of its name. Emptying the box
            // then drops the zone filter.
            Pick("btxtZona", "m_ZoniPopup", "Индустриска зона Ј");
            Assert.Equal(new[] { "12/1" }, Search());

            Find("btxtZona").Text = "";
            Assert.Equal(new[] { "11/1", "12/1", "21/1" }, Search());
        }

        /// <summary>
        /// A popup opened through its button's first menu item (search all) and left with Escape.
        /// </summary>
        private void EscapeAll(string button)
        {
            PopupFormControler controler = (PopupFormControler)Find(button);
            controler.PerformClick();
            ((ContextMenuStrip)typeof(PopupFormControler).GetField("m_Menu", Private).GetValue(controler)).Items[0].PerformClick();
            Raise(controler.PopupForm.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Escape));
        }

        [Fact]
        public void Zone_AnEscapedPopupLeavesTheBoxShowingWhatTheSearchUses()
        {
            Pick("btxtZona", "m_ZoniPopup", "Индустриска зона С");
            EscapeAll("pfcZona");
            // Escaping the popup keeps the picked zone in the box, and the search still uses it.
            Assert.Equal("Индустриска зона Север", Find("btxtZona").Text);
            Assert.Equal(new[] { "11/1" }, Search());

            Find("btxtZona").Text = "";
            EscapeAll("pfcZona");
            // With the box empty before the popup, it stays empty and all three parcels are
            // listed.
            Assert.Equal("", Find("btxtZona").Text);
            Assert.Equal(3, Search().Length);
        }

        [Fact]
        public void Municipality_PickedThroughItsPopup()
        {
            Pick("btxtKatastarskaOpstina", "m_KatastarskaOpstinaPopup", "Општина Б");
            Assert.Equal(new[] { "21/1" }, Search());

            Find("btxtKatastarskaOpstina").Text = "";
            Assert.Equal(3, Search().Length);
        }

        [Fact]
        public void AreaRange()
        {
            TypeInto("btxtOdPovrsina", "1000");
            TypeInto("btxtDoPovrsina", "2000");
            // Only 12/1 (1500) lies between 1000 and 2000; 11/1 (500) and 21/1 (3000) do not.
            Assert.Equal(new[] { "12/1" }, Search());

            TypeInto("btxtOdPovrsina", "0");
            // With the lower bound 0 and the upper bound still 2000, 11/1 joins 12/1 while 21/1
            // stays out.
            Assert.Equal(new[] { "11/1", "12/1" }, Search());
        }

        [Fact]
        public void WaterSupply()
        {
            BindEnumComboBox vodovod = (BindEnumComboBox)Find("bcmcVodovod");
            vodovod.SelectedEnumValue = DaNeNepotrebnoEnum.Да;
            // Да lists the two parcels stored with water, and Непотребно drops the filter.
            Assert.Equal(new[] { "11/1", "21/1" }, Search());

            vodovod.SelectedEnumValue = DaNeNepotrebnoEnum.Непотребно;
            Assert.Equal(3, Search().Length);
        }

        [Theory]
        [InlineData("btxtParcelaBroj", "1", new[] { "11/1", "12/1" })]
        [InlineData("btxtImotenList", "ИЛ-2", new[] { "21/1" })]
        public void PartOfNumberOrPropertySheet(string box, string text, string[] found)
        {
            TypeInto(box, text);
            Assert.Equal(found, Search());

            TypeInto(box, "");
            Assert.Equal(3, Search().Length);
        }

        /// <summary>
        /// The selected parcel's data and owners, read-only.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DetailsOrDoubleClick_ShowTheSelectedParcel(bool button)
        {
            // Filtering on "1" first narrows the list before 11/1 is selected.
            TypeInto("btxtParcelaBroj", "1");
            Search();
            Select("11/1");

            string[] shown = Modal(() =>
            {
                if (button)
                    Click("btnPregledParcela");
                else
                    Raise(Find("dgParceli"), "OnDoubleClick", EventArgs.Empty);
            }, form =>
            {
                TextBox broj = (TextBox)form.Controls.Find("BrojNaKP", true).Single();
                // The failed check is caught by Modal and fails the test after the form closes.
                Assert.True(broj.ReadOnly);
                // The number, the zone name shown for zone 1, and the owners' surnames sorted.
                return new[] { broj.Text, form.Controls.Find("Zona", true).Single().Text }
                    .Concat(Cells((DataGridView)form.Controls.Find("dgSopstvenici", true).Single(), "Prezime")).ToArray();
            });

            Assert.Equal(new[] { "11/1", "Индустриска зона Север", "Јованов", "Петровски" }, shown);
        }

        [Fact]
        public void PrintSelected_ShowsTheParcelAndItsOwners()
        {
            Search();
            Select("11/1");

            // Each column is read and sorted on its own, so the Prodazba array only shows that one
            // owner is for sale and one is not.
            string[][] shown = Modal(() => Click("btnPecatiSelektirano"), form => new[]
            {
                Report(form, "DSPrinting_dtParcela", "BrojNaKP"),
                Report(form, "DSPrinting_dtSopstvenici", "Prezime"),
                Report(form, "DSPrinting_dtSopstvenici", "Prodazba"),
            });

            Assert.Equal(new[] { new[] { "11/1" }, new[] { "Јованов", "Петровски" }, new[] { "ДА", "НЕ" } }, shown);
        }

        [Fact]
        public void PrintList_ShowsEveryListedParcel()
        {
            TypeInto("btxtOdPovrsina", "1000");
            Search();

            // A lower bound of 1000 with no upper bound lists 12/1 and 21/1.
            Assert.Equal(new[] { "12/1", "21/1" }, Modal(() => Click("btnPecatiSpisok"), form => Report(form, "DSPrinting_dtParcela", "BrojNaKP")));
        }

        [Fact]
        public void NothingListed_DetailsAndPrintsDoNothing()
        {
            TypeInto("btxtParcelaBroj", "99");
            Assert.Empty(Search());

            foreach (string button in new[] { "btnPregledParcela", "btnPecatiSelektirano", "btnPecatiSpisok" })
                Assert.Null(Modal(() => Click(button), form => form.Text));
        }

        /// <summary>
        /// A private person with no company name or contact text is still an owner in the report.
        /// </summary>
        [Fact]
        public void PrintPodatociParcela_ListsAnOwnerWithNoFirmaOrKontakt()
        {
            CParcela parcela = new CParcela { BrojNaKP = "77" };
            parcela.Sopstvenici.Add(new CSopstvenikParcela { Prezime = "Петровски" });
            // Firma and Kontakt are set to null explicitly on one owner and left unset on the
            // other; both must be listed by surname.
            parcela.Sopstvenici.Add(new CSopstvenikParcela { Prezime = "Јованов", Firma = null, Kontakt = null });

            Assert.Equal(new[] { "Јованов", "Петровски" }, Modal(() => new CPrint().PrintPodatociParcela(parcela), form => Report(form, "DSPrinting_dtSopstvenici", "Prezime")));
        }
    }
}
