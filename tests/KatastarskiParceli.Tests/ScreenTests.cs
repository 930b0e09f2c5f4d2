/*
 * Drives the parcels screen inside a host form and checks the result on its controls and in the
 * data read back through the providers. The screen comes from the addin registered under the
 * IndustriskiZoni pad path. The fixture starts the program once for the class and stores one
 * municipality, which every parcel made here is picked into. Each test gets a fresh screen from
 * the constructor, and Dispose closes the host form. Helpers find controls by name, click buttons
 * inside a named command bar, and use reflection to reach private popup fields and protected On…
 * methods. This lets Enter, Escape, double clicks, mouse clicks and leaving a box be simulated
 * without real input. Test parallelization is off for the assembly, so tests that share the
 * fixture's stored rows run one at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using welvaLix.KatastarskiParceli;
using Welvalix.Tests;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.GUI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KatastarskiParceli.Tests
{
    /// <summary>
    /// The program's start with welvaLixKatastarskiParceli loaded by name, and one municipality (the seed has none).
    /// </summary>
    public sealed class ScreenFixture : ProgramFixture
    {
        /// <summary>
        /// Tests pick this municipality in its popup by Ime, and Stored queries parcels by its ID.
        /// The Sifra "KP" and the Ime starting "Катастарска" are the values the popup filter theory
        /// expects to find.
        /// </summary>
        public readonly CKatastarskaOpstina Opstina = new CKatastarskaOpstina();

        public ScreenFixture()
        {
            // The program is started before anything is stored through P.
            Start("welvaLixKatastarskiParceli");

            Opstina.Sifra = "KP";
            Opstina.Ime = "Катастарска општина КП";
            P<IDBKatastarskiOpstini>().Snimi(Opstina);
        }
    }

    /// <summary>
    /// xUnit builds one ScreenFixture for the whole class but a new instance of this class for
    /// every test. The constructor therefore opens a new screen per test, while the stored parcels
    /// build up across tests.
    /// </summary>
    public class ScreenTests : IClassFixture<ScreenFixture>, IDisposable
    {
        /// <summary>
        /// Covers non-public instance members. The tests reach popup fields, protected event
        /// methods and ApplyFilter through these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly ScreenFixture m_Fixture;
        /// <summary>
        /// Host for the screen under test. Disposing it in Dispose also disposes the screen it
        /// holds.
        /// </summary>
        private readonly Form m_Form = new Form();
        /// <summary>
        /// Replaced by Show when a test reopens the screen; Find and Field always work on the
        /// current one.
        /// </summary>
        private Control m_Screen;

        public ScreenTests(ScreenFixture fixture)
        {
            m_Fixture = fixture;
            Show(Open());
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        /// <summary>
        /// Opens the screen the way the IndustriskiZoni pad does: the addin registered under its path.
        /// </summary>
        private static Control Open()
        {
            // The parent path is looked up first and the parcels pad is then found under it by its
            // full path. Both paths end in a backslash.
            IWorkSpaceAddin addin = calreNiaAddins.Addins.FindConfigPadsByParentPath("welvaLix\\IndustriskiZoni\\")
                .FindConfigPadByPath("welvaLix\\IndustriskiZoni\\KatastarskiParceli\\");
            return addin.GetWindowContent().Control;
        }

        private void Show(Control screen)
        {
            // Only the drawing test has an earlier screen here. That test reopens the screen to
            // check that the stored outline is read back, and the old screen is disposed before
            // the new one is added.
            if (m_Screen != null)
                m_Screen.Dispose();
            m_Screen = screen;
            m_Form.Controls.Add(screen);
            // The form is shown so the screen's controls are visible. Button.PerformClick does
            // nothing on a control that cannot be selected, and a hidden control cannot.
            m_Form.Show();
        }

        private Control Find(string name)
        {
            // Searches every nesting level. Single throws when the name is missing or used twice,
            // so a renamed control fails the test at once.
            return m_Screen.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Buttons are found inside their bar because names repeat across bars. Both cmdParceli and
        /// uccmdSopstvenik have lblNew, lblSave and lblDelete, so a search of the whole screen
        /// would find two.
        /// </summary>
        private void Click(string bar, string button)
        {
            ((Button)Find(bar).Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// Buttons on a tab the user has not opened do not click.
        /// </summary>
        private void Tab(string page)
        {
            ((TabControl)Find("tabKontrola")).SelectedTab = (TabPage)Find(page);
        }

        private T Field<T>(string name)
        {
            // GetField with NonPublic does not return private fields declared on a base class. The
            // popup fields must therefore be declared on the screen's own type, or this returns
            // null and the call throws.
            return (T)m_Screen.GetType().GetField(name, Private).GetValue(m_Screen);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The method is matched on the exact runtime type of e. KeyEventArgs finds
            // OnKeyDown(KeyEventArgs), MouseEventArgs finds OnMouseClick, and EventArgs.Empty
            // finds OnValidated or OnDoubleClick. Invoking it raises the event to the control's
            // handlers as real input would.
            control.GetType().GetMethod(method, Private, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Enter in the open popup's filter box accepts its first row.
        /// </summary>
        private void Accept(string popup)
        {
            // The popup form's only TextBox is its filter box, which is where Enter is handled.
            Raise(Field<Form>(popup).Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Types into a lookup box and opens its popup as the popup button's "by name" does.
        /// </summary>
        private void Pick(string box, string popup, string text)
        {
            // The text goes into the box before ShowByValueMember is called, so the popup opens on
            // what was typed. ShowByValueMember is public, so plain GetMethod finds it.
            Find(box).Text = text;
            Form form = Field<Form>(popup);
            form.GetType().GetMethod("ShowByValueMember").Invoke(form, null);
            Accept(popup);
        }

        /// <summary>
        /// Types part of a number or property sheet and presses Enter in its box.
        /// </summary>
        private void Search(string box, string text)
        {
            Find(box).Text = text;
            // Enter in the number or property sheet box runs the search and opens m_PopupParceli.
            // The tests then Accept it or press Escape in it.
            Raise(Find(box), "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        private void NewParcel(string broj, params string[] sopstvenici)
        {
            // Every parcel gets the same lookups, area 1250, electricity Не and distance 300; only
            // the number, the sheet "ИЛ-"+number and the owners vary. For example, "101" is stored
            // with sheet "ИЛ-101".
            Click("cmdParceli", "lblNew");
            Pick("btxtKatastarskaOpstina", "m_KatastarskaOpstinaPopup", m_Fixture.Opstina.Ime);
            Pick("btxtZona", "m_ZoniPopup", "Индустриска зона С");
            Pick("btxtKlasaOpfat", "m_PopupOpfat", "Во");
            Pick("btxtKatKlasa", "m_KatastarPopup", "II к");
            Pick("btxtKatPat", "m_PatistaPopup", "Л");
            Pick("btxtNivoPlanirawe", "m_NivoPlanirawePopup", "Дет");
            Find("btxtParcelaBroj").Text = broj;
            Find("btxtImotenList").Text = "ИЛ-" + broj;
            Find("btxtPovrsina").Text = "1250";
            ((BindEnumComboBox)Find("bcmbStruja")).SelectedEnumValue = DaNeEnum.Не;
            Find("btxtStrujaDalecina").Text = "300";
            // The owner bar is on tabPage2, and its buttons only click once that tab is selected.
            Tab("tabPage2");
            foreach (string prezime in sopstvenici)
            {
                Click("uccmdSopstvenik", "lblNew");
                Find("btxtPrezime").Text = prezime;
                Find("btxtIme").Text = "Марко";
                Click("uccmdSopstvenik", "lblSave");
            }
            // The parcel is saved only after the owners, which are saved one by one in the owner
            // bar.
            Click("cmdParceli", "lblSave");
        }

        private CParcela Stored(string broj)
        {
            // The lookup by part of the number can also return longer numbers, for example "202/1"
            // for "202". SingleOrDefault on the exact BrojNaKP keeps only the parcel asked for, or
            // gives null when it is gone, which the delete test relies on.
            return ScreenFixture.P<IDBParceli>().GetAllParceliPoDelString(m_Fixture.Opstina.ID, 0, broj).SingleOrDefault(p => p.BrojNaKP == broj);
        }

        private string[] Listed()
        {
            // Numbers are read from the BrojNaKP column of dgParceli in the grid's own order.
            return ((DataGridView)Find("dgParceli")).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["BrojNaKP"].Value).ToArray();
        }

        [Fact]
        public void New_WithLookupsAndTwoOwners_IsStoredAndListed()
        {
            NewParcel("101", "Петровски", "Јованов");

            CParcela parcela = Stored("101");
            Assert.Equal("ИЛ-101", parcela.ImotenList);
            Assert.Equal(1250f, parcela.Povrsina);
            Assert.Equal(DaNeEnum.Не, parcela.Struja);
            Assert.Equal(300f, parcela.StrujaOddalecenost);
            // The picks were made by start of name, but the parcel stores the codes of the rows
            // they resolved to. These are the zone, scope, class, road and planning-level codes
            // listed here.
            Assert.Equal(new[] { "З1", "01", "2", "Л", "ДУП" },
                new[] { parcela.Zona.ZonaSifra, parcela.Opfat.Sifra, parcela.KatKlasa.Sifra, parcela.PatKategorijaID.Sifra, parcela.NivoPlanirawe.Sifra });
            // The owners are sorted so the check does not depend on the order they come back in.
            // Descending order puts "Петровски" before "Јованов".
            Assert.Equal(new[] { "Петровски", "Јованов" }, parcela.Sopstvenici.Select(s => s.Prezime).OrderByDescending(s => s));
            Assert.Contains("101", Listed());
        }

        [Fact]
        public void FoundByNumber_ShowsEveryField_AndTheEditedAreaAndOwnersAreStored()
        {
            NewParcel("202/1", "Петровски", "Јованов");
            NewParcel("203");

            // "202" is part of "202/1" but not of "203", so the first row Accept takes is 202/1.
            Search("btxtParcelaBroj", "202");
            Accept("m_PopupParceli");

            Assert.Equal("202/1", Find("btxtParcelaBroj").Text);
            // The lookup boxes show full names from the stored codes, not the short text typed by
            // NewParcel.
            Assert.Equal(new[] { m_Fixture.Opstina.Ime, "Индустриска зона Север", "ИЛ-202/1", "II класа", "Детален урбанистички план", "Локален пат" },
                new[] { "btxtKatastarskaOpstina", "btxtZona", "btxtImotenList", "btxtKatKlasa", "btxtNivoPlanirawe", "btxtKatPat" }.Select(b => Find(b).Text));
            Assert.Equal(2, Field<BindingSource>("m_SopstveniciBindingSource").Count);

            Click("cmdParceli", "lblEdit");
            Find("btxtPovrsina").Text = "999";
            // The owner binding source is moved to Петровски's index in the stored owner list.
            // This assumes the screen lists the owners in the same order as the store.
            Field<BindingSource>("m_SopstveniciBindingSource").Position = Stored("202/1").Sopstvenici.FindIndex(s => s.Prezime == "Петровски");
            Click("uccmdSopstvenik", "lblDelete");
            Click("cmdParceli", "lblSave");

            CParcela parcela = Stored("202/1");
            Assert.Equal(999f, parcela.Povrsina);
            Assert.Equal("Јованов", parcela.Sopstvenici.Single().Prezime);
        }

        /// <summary>
        /// The area typed and left and an owner deleted, then Cancel: the stored parcel is shown,
        /// and Edit → Save stores nothing new.
        /// </summary>
        [Fact]
        public void Cancel_ShowsTheStoredParcel_AndTheNextSaveStoresNothingNew()
        {
            NewParcel("212", "Петровски");
            // The area is read as the screen shows it after the save, so the check after Cancel
            // compares the same formatting.
            string povrsina = Find("btxtPovrsina").Text;

            Click("cmdParceli", "lblEdit");
            Find("btxtPovrsina").Text = "5";
            // Validated is raised so the typed 5 reaches the bound parcel. Cancel then has a
            // changed value to undo, not just a changed box.
            Raise(Find("btxtPovrsina"), "OnValidated", EventArgs.Empty);
            Tab("tabPage2");
            Click("uccmdSopstvenik", "lblDelete");
            Click("cmdParceli", "lblCancel");
            Assert.Equal(povrsina, Find("btxtPovrsina").Text);
            Click("cmdParceli", "lblEdit");
            // Edit then Save with nothing typed shows that Cancel also undid the owner deletion in
            // memory. Otherwise this save would store area 5 or drop the owner.
            Click("cmdParceli", "lblSave");

            Assert.Equal(1250f, Stored("212").Povrsina);
            Assert.Equal("Петровски", Stored("212").Sopstvenici.Single().Prezime);
        }

        /// <summary>
        /// A new parcel with a stored number, the overwrite answered No: no parcel is shown, and
        /// after Edit → Save the stored parcel still has its owner.
        /// </summary>
        [Fact]
        public void NewWithAStoredNumber_AnsweredNo_CannotOverwriteIt()
        {
            NewParcel("213", "Петровски");

            // The second NewParcel with number 213 raises the overwrite question, which is
            // answered "No". A null Current afterwards means the screen shows no parcel.
            ScreenFixture.Modal<Form>(() => NewParcel("213"), null, "No");
            Assert.Null(Field<BindingSource>("m_ParceliBindingSource").Current);
            Click("cmdParceli", "lblEdit");
            Click("cmdParceli", "lblSave");

            Assert.Equal("Петровски", Stored("213").Sopstvenici.Single().Prezime);
        }

        [Fact]
        public void FoundByPropertySheet()
        {
            NewParcel("303");
            NewParcel("304");

            // Only ИЛ-303 matches the typed sheet, so the popup's first row is parcel 303.
            Search("btxtImotenList", "ИЛ-303");
            Accept("m_ImotnListPopup");

            Assert.Equal("303", Find("btxtParcelaBroj").Text);
        }

        /// <summary>
        /// A number that matches nothing shows no parcel of the search before, and a cancelled
        /// search gives the box its typed text back.
        /// </summary>
        [Fact]
        public void NumberWithNoMatch_ShowsNoEarlierMatch()
        {
            NewParcel("606");
            Search("btxtParcelaBroj", "606");
            Accept("m_PopupParceli");

            // "6069" matches no parcel, so the list must be empty. It must not still hold 606 from
            // the search before.
            Search("btxtParcelaBroj", "6069");
            Assert.Equal(0, Field<BindingSource>("m_ParceliBindingSource").Count);
            // Escape in the parcel popup's filter box closes it without a choice, and the number
            // box keeps "6069".
            Raise(Field<Form>("m_PopupParceli").Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Escape));

            Assert.Equal("6069", Find("btxtParcelaBroj").Text);
        }

        [Fact]
        public void OpenedFromTheList_DeleteRemovesTheParcelAndItsOwners()
        {
            NewParcel("404", "Петровски");
            NewParcel("405");
            // The ID is taken before the delete, because Stored returns null afterwards and the
            // owners are looked up by this ID.
            int id = Stored("404").ID;

            DataGridView grid = (DataGridView)Find("dgParceli");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BrojNaKP"].Value == "404").Cells[0];
            // The double click on the current row opens that parcel, so Delete acts on 404 and not
            // on 405.
            Raise(grid, "OnDoubleClick", EventArgs.Empty);
            Click("cmdParceli", "lblDelete");

            Assert.Null(Stored("404"));
            Assert.Empty(ScreenFixture.P<IDBSopstvenici>().BarajSopstveniciNaKP(id));
            Assert.NotNull(Stored("405"));
            Assert.DoesNotContain("404", Listed());
        }

        /// <summary>
        /// The broken rule is shown in a message box titled with its name (closed here by a timer),
        /// and the screen stays in new mode with nothing stored.
        /// </summary>
        [Theory]
        [InlineData("btxtZona", "Zona")]
        [InlineData("btxtKatastarskaOpstina", "KatastarskaOpstina")]
        public void SaveWithoutZoneOrMunicipality_ShowsTheBrokenRuleAndStoresNothing(string left, string rule)
        {
            // The action clicks New, picks only one of the two required lookups, gives a number
            // and saves. The last caption returned is the rule named by the message box.
            string shown = ScreenFixture.Modal<Form>(() =>
            {
                Click("cmdParceli", "lblNew");
                if (left != "btxtKatastarskaOpstina")
                    Pick("btxtKatastarskaOpstina", "m_KatastarskaOpstinaPopup", m_Fixture.Opstina.Ime);
                if (left != "btxtZona")
                    Pick("btxtZona", "m_ZoniPopup", "Индустриска зона С");
                Find("btxtParcelaBroj").Text = "505";
                Click("cmdParceli", "lblSave");
            }, null).LastOrDefault();

            Assert.Equal(rule, shown);
            // Save still enabled shows that the screen stayed in new mode after the refused save.
            Assert.True(Find("cmdParceli").Controls.Find("lblSave", true).Single().Enabled);
            Assert.Empty(ScreenFixture.P<IDBParceli>().GetAllParceliPoKriterium(new CSearch { BrojNaKP = "505" }));
        }

        /// <summary>
        /// Each listed parcel reads its lookups and owners on connections of their own.
        /// </summary>
        [Fact]
        public void TwentyParcelsOfTheChosenMunicipalityAreListed()
        {
            // A second municipality holds exactly twenty parcels, so picking it lists twenty
            // whatever other tests have stored under KP.
            CKatastarskaOpstina opstina = new CKatastarskaOpstina { Sifra = "KT", Ime = "Општина Т" };
            ScreenFixture.P<IDBKatastarskiOpstini>().Snimi(opstina);
            for (int i = 0; i < 20; i++)
                ScreenFixture.P<IDBParceli>().SnimiParcela(new CParcela { BrojNaKP = "T" + i, KatastarskaOpstina = opstina, Zona = ScreenFixture.P<IDBZoni>().GetZonaPoID(1) });

            Pick("btxtKatastarskaOpstina", "m_KatastarskaOpstinaPopup", "Општина Т");

            Assert.Equal(20, Listed().Length);
        }

        [Fact]
        public void DrawnOutline_IsStored_DrawnAgainWhenReopened_AndZoomed()
        {
            CZona zona = ScreenFixture.P<IDBZoni>().GetZonaPoID(2);
            // Zone 2 gets a plain white 200×100 PNG, so any non-white pixel in the parcel box
            // afterwards comes from the drawn outline.
            using (Bitmap slika = new Bitmap(200, 100))
            using (MemoryStream stream = new MemoryStream())
            {
                // The Graphics is disposed before the bitmap is saved.
                using (Graphics g = Graphics.FromImage(slika))
                    g.Clear(Color.White);
                slika.Save(stream, ImageFormat.Png);
                zona.Slika = stream.ToArray();
            }
            ((SQLDBProvider.CDBZoni)ScreenFixture.P<IDBZoni>()).UpdateZona(zona);
            // The four corners of a 100×50 rectangle from (20,20) to (120,70).
            Point[] tocki = { new Point(20, 20), new Point(120, 20), new Point(120, 70), new Point(20, 70) };

            Click("cmdParceli", "lblNew");
            Pick("btxtKatastarskaOpstina", "m_KatastarskaOpstinaPopup", m_Fixture.Opstina.Ime);
            Pick("btxtZona", "m_ZoniPopup", "Индустриска зона Ј");
            Find("btxtParcelaBroj").Text = "707";
            Tab("tabPage4");
            ParcelaBox box = (ParcelaBox)Find("parcelaBox1");
            ((Button)Find("btnStartSlikawe")).PerformClick();
            foreach (Point t in tocki)
                Raise(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, t.X, t.Y, 0));
            ((Button)Find("btnStopIscrtuvawe")).PerformClick();
            // (70,45) is the rectangle's centre: (20+120)/2 = 70 and (20+70)/2 = 45. A non-white
            // pixel there means the outline is filled, not only traced.
            Assert.NotEqual(Color.White.ToArgb(), ((Bitmap)box.Image).GetPixel(70, 45).ToArgb());
            Click("cmdParceli", "lblSave");

            // The corners are stored as "x,y" pairs joined by ";" in click order.
            Assert.Equal("20,20;120,20;120,70;20,70", Stored("707").Koordinati);

            // A new screen reads the parcel from the store, so the outline it shows comes from
            // Koordinati and not from the earlier box.
            Show(Open());
            Search("btxtParcelaBroj", "707");
            Accept("m_PopupParceli");
            box = (ParcelaBox)Find("parcelaBox1");
            Assert.Equal(tocki, box.LinePoints);
            Assert.NotEqual(Color.White.ToArgb(), ((Bitmap)box.Image).GetPixel(70, 45).ToArgb());

            TrackBar zoom = (TrackBar)Find("tBar");
            // Zoom 200 is expected to double the box from 200×100 to 400×200 and every point with
            // it, for example (120,70) to (240,140). OnScroll is raised because setting Value
            // alone does not raise it.
            zoom.Value = 200;
            Raise(zoom, "OnScroll", EventArgs.Empty);
            Assert.Equal(new Size(400, 200), box.Size);
            Assert.Equal(tocki.Select(t => new Point(t.X * 2, t.Y * 2)), box.LinePoints);
        }

        [Theory]
        [InlineData("m_ZoniPopup", "ZonaSifra", "З2", "Индустриска зона Југ")]
        [InlineData("m_ZoniPopup", "ZonaIme", "Индустриска зона С", "Индустриска зона Север")]
        [InlineData("m_KatastarPopup", "Sifra", "3", "III класа")]
        [InlineData("m_KatastarPopup", "Ime", "II к", "II класа")]
        [InlineData("m_PopupOpfat", "Sifra", "02", "Надвор од урбанистички опфат")]
        [InlineData("m_PopupOpfat", "Ime", "Во", "Во урбанистички опфат")]
        [InlineData("m_PatistaPopup", "Sifra", "Р", "Регионален пат")]
        [InlineData("m_PatistaPopup", "Ime", "Маг", "Магистрален пат")]
        [InlineData("m_NivoPlanirawePopup", "Sifra", "ГУП", "Генерален урбанистички план")]
        [InlineData("m_NivoPlanirawePopup", "Ime", "Дет", "Детален урбанистички план")]
        [InlineData("m_KatastarskaOpstinaPopup", "Sifra", "KP", "Катастарска општина КП")]
        [InlineData("m_KatastarskaOpstinaPopup", "Ime", "Катастарска", "Катастарска општина КП")]
        public void LookupPopups_FilterByCodeAndByName(string popup, string column, string text, string found)
        {
            Form form = Field<Form>(popup);
            // ApplyFilter is private and takes the column and the text. Each case expects exactly
            // one row left. "II к" is also inside "III класа", so the name filter leaving only "II
            // класа" shows it matches from the start of the name.
            form.GetType().GetMethod("ApplyFilter", Private).Invoke(form, new object[] { column, text });

            BindingSource list = (BindingSource)form.GetType().GetProperty("BindingSource").GetValue(form);
            // The list holds zones and other lookup rows. Zones show their name in ZonaIme and the
            // others in Ime, so the property is chosen per row.
            Assert.Equal(new[] { found }, list.Cast<object>().Select(o => o.GetType().GetProperty(o is CZona ? "ZonaIme" : "Ime").GetValue(o)));
        }
    }
}
