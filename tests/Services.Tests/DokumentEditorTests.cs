/*
 * Edits a document of bills through DokumentEditorEx, a small SmetkaGUI and an optional rule set,
 * and checks the document's items after each navigator command. xUnit makes a new test class for
 * each test, so each test gets a fresh editor bound by SetDokument to an empty document with
 * DokumentID 7. InDialog runs New or BeginEdit, which show the item dialog, and drives that dialog
 * from inside ServicesFixture.Modal. The asserts then read the document's Stavki directly, along
 * with the editor's StavkaBinding. Adding, deleting and the untyped IBaseDokumnet interface are
 * checked against the same item list.
 */
using System.Linq;
using System.Windows.Forms;
using welvaLix.Data;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.Data;
using ZalmeDor.RuleEngine;
using ZalmeDor.Workspace;

namespace Services.Tests
{
    public class Smetki : BaseDokument<CSmetka>
    {
        /// <summary>
        /// New_OK asserts the text that each item's DokumentNumeracia gets from this setting.
        /// </summary>
        public Smetki() { m_DokumentNumeracia = DokumentNumeracija.KarticaKorisnik; }
        protected override CSmetka CreateStavkaInstance() { return new CSmetka(); }
    }

    public class SmetkaGUI : BaseStavkaGUI<Smetki, CSmetka>
    {
        public BindTextBox txtOpis = new BindTextBox();
        public SmetkaGUI() { Controls.Add(txtOpis); }
        public override void InitializeBinding()
        {
            // The text box edits the editor's current item through StavkaBinding on Opis, and its
            // EditNavigate is the same navigator the tests call.
            txtOpis.iBindingControl.BindingSource = DokumentEditor.StavkaBinding;
            txtOpis.iBindingControl.ValueMember = "Opis";
            txtOpis.iBindingControl.EditNavigate = DokumentEditor.StavkiNavigate;
        }
    }

    public class SmetkaRules : BindRuleManager
    {
        public SmetkaRules()
        {
            // The check returns true when the item is valid, so an empty or null Opis breaks the
            // rule.
            AddRule(new Rule("Opis", "Empty text", "Opis"), delegate(object target, Rule rule) { return !string.IsNullOrEmpty(((CSmetka)target).Opis); });
        }
    }

    /// <summary>
    /// A document of bills edited through DokumentEditorEx, its item dialog shown by the workspace.
    /// </summary>
    [Collection("Services")]
    public class DokumentEditorTests
    {
        private readonly DokumentEditorEx<Smetki, CSmetka, SmetkaGUI> m_Editor = new DokumentEditorEx<Smetki, CSmetka, SmetkaGUI>();
        private readonly Smetki m_Dokument = new Smetki { DokumentID = 7 };

        public DokumentEditorTests()
        {
            m_Editor.SetDokument(m_Dokument);
        }

        /// <summary>
        /// Runs the navigator command; in the item dialog it types opis and presses the button,
        /// leaving the text box as a click does.
        /// </summary>
        private void InDialog(MethodInvoker command, string opis, string button)
        {
            ServicesFixture.Modal<WorkspaceDialog>(() => command(), dialog =>
            {
                TextBox txtOpis = dialog.Controls.OfType<SmetkaGUI>().Single().txtOpis;
                // The dialog has one Panel holding its buttons, picked by their Text, such as
                // STR_OK or STR_Close.
                Button kopce = dialog.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == button);
                // Focus moves from the text box to the button before the click, so whatever the
                // box does on leaving runs before the button's handler.
                txtOpis.Focus();
                txtOpis.Text = opis;
                kopce.Focus();
                kopce.PerformClick();
            });
        }

        private string[] Opisi()
        {
            return m_Dokument.Stavki.Select(s => s.Opis).ToArray();
        }

        [Fact]
        public void New_OK_AddsTheItemsToTheDocument()
        {
            InDialog(m_Editor.StavkiNavigate.New, "prva", "STR_OK");
            InDialog(m_Editor.StavkiNavigate.New, "vtora", "STR_OK");

            Assert.Equal(new[] { "prva", "vtora" }, Opisi());
            // Each added item also takes the document's DokumentID, 7.
            Assert.All(m_Dokument.Stavki, s => Assert.Equal(7, s.DokumentID));
            Assert.All(m_Dokument.Stavki, s => Assert.Equal("33", s.DokumentNumeracia));
            // StavkaBinding lists the same two items.
            Assert.Equal(2, m_Editor.StavkaBinding.Count);
        }

        [Fact]
        public void New_Close_LeavesTheDocumentAsItWas()
        {
            InDialog(m_Editor.StavkiNavigate.New, "otkazana", "STR_Close");

            Assert.Empty(Opisi());
            Assert.Equal(0, m_Editor.StavkaBinding.Count);
            // Close leaves no pending new item in the navigator.
            Assert.False(m_Editor.StavkiNavigate.IsNew);
        }

        [Fact]
        public void OK_WithABrokenRule_KeepsTheDialogOpen()
        {
            m_Editor.StavkaRules = new SmetkaRules();
            bool openAfterRefusal = false;
            ServicesFixture.Modal<WorkspaceDialog>(() => m_Editor.StavkiNavigate.New(), dialog =>
            {
                Button ok = dialog.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "STR_OK");
                // This first OK comes with an empty Opis, so SmetkaRules refuses it; the dialog
                // must still be shown and the navigator still in new mode.
                ok.PerformClick();
                openAfterRefusal = dialog.Visible && m_Editor.StavkiNavigate.IsNew;
                // Here the text is set without moving focus, and the asserts still expect the
                // second OK to store it.
                dialog.Controls.OfType<SmetkaGUI>().Single().txtOpis.Text = "treta";
                ok.PerformClick();
            });

            Assert.True(openAfterRefusal);
            Assert.Equal(new[] { "treta" }, Opisi());
        }

        [Fact]
        public void Edit_OK_ChangesTheCurrentItem()
        {
            m_Editor.AddStavka(new CSmetka { Opis = "stara" });

            InDialog(m_Editor.StavkiNavigate.BeginEdit, "nova", "STR_OK");

            Assert.Equal(new[] { "nova" }, Opisi());
            // After OK, the navigator has left edit mode.
            Assert.False(m_Editor.StavkiNavigate.IsEditMode);
        }

        [Fact]
        public void Edit_Close_LeavesTheItemAsItWas()
        {
            m_Editor.AddStavka(new CSmetka { Opis = "stara" });

            InDialog(m_Editor.StavkiNavigate.BeginEdit, "nova", "STR_Close");

            // Close drops the typed text, and the item keeps its old Opis.
            Assert.Equal(new[] { "stara" }, Opisi());
        }

        [Fact]
        public void Delete_RemovesTheCurrentItem()
        {
            m_Editor.AddStavka(new[] { new CSmetka { Opis = "prva" }, new CSmetka { Opis = "vtora" } });
            // Position 1 is the second item, "vtora", which Delete removes.
            m_Editor.StavkaBinding.Position = 1;

            m_Editor.StavkiNavigate.Delete();

            Assert.Equal(new[] { "prva" }, Opisi());
            Assert.Equal(1, m_Editor.StavkaBinding.Count);
        }

        [Fact]
        public void TheUntypedDocument_ListsItsItems()
        {
            m_Editor.AddStavka(new CSmetka { Opis = "prva" });

            // The untyped Stavki indexes the same items as the typed list.
            Assert.Equal("prva", ((CSmetka)((IBaseDokumnet)m_Dokument).Stavki[0]).Opis);
        }

        [Fact]
        public void TheUntypedDocument_AddsAListOfItems()
        {
            ((IBaseDokumnet)m_Dokument).AddStavka(new System.Collections.Generic.List<IDokumetStavka> { new CSmetka { Opis = "prva" } });

            // Items added through the interface appear in the typed Stavki.
            Assert.Equal(new[] { "prva" }, Opisi());
        }
    }
}
