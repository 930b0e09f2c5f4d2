/*
 * Drives the security editor through its own menu item, buttons and dialogs, and checks each
 * change twice: in the editor's tree and grids, and in what the data providers return. One
 * EditorFixture is shared by every test of the class, while xUnit builds a new test class for each
 * test. So the constructor logs in as admin and opens a fresh editor each time, but groups,
 * permissions and members stored by earlier tests stay, and each test makes its own group with a
 * distinct name. PeroSees and MarkoOptions log in as another person, build that person's menu or
 * pad, and log admin back in, tying editor changes to what that person gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Welvalix.Tests;
using Xunit;
using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.Security;
using ZalmeDor.Services;
using ZalmeDor.Workspace.Pads;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SecurityEditor.Tests
{
    /// <summary>
    /// The program's start with pero and marko stored first, the main window with its menu, then the
    /// addins loaded by name: the services, the framework, the municipalities screen, the security editor and the pads.
    /// </summary>
    public sealed class EditorFixture : ProgramFixture
    {
        public EditorFixture()
        {
            // Both persons are stored before Start, so the add-person dialog can offer them and
            // the tests can log in as them.
            foreach (string lice in new[] { "pero", "marko" })
                P<IDBLice>().SnimiLice(new CLice { Lice = lice, LiceIme = lice });
            Start("selvaNor;ZalmeDor;welvaLixKatastarskaOpstina;SecurityEditor;ZalmeDorWorkspacePads", true);
        }
    }

    public class SecurityEditorTests : IClassFixture<EditorFixture>
    {
        /// <summary>
        /// Opstini begins with this path, so it sorts after it, and in the pad it shows as an entry
        /// under it.
        /// </summary>
        private const string Azuriranja = "welvaLix\\Azuriranja\\";
        private const string Opstini = "welvaLix\\Azuriranja\\welvaLix.KatastarskaOpstina\\";
        private readonly EditorFixture m_Fixture;
        /// <summary>
        /// Reassigned by every Open, including the one inside Grupa, so the helpers always search
        /// the view that is open now.
        /// </summary>
        private Control m_Editor;

        public SecurityEditorTests(EditorFixture fixture)
        {
            m_Fixture = fixture;
            // Every test starts as admin with one freshly opened editor.
            EditorFixture.LogIn("admin");
            Open();
        }

        /// <summary>
        /// Options > the security editor item, as the user opens it, in place of any open view.
        /// </summary>
        private void Open()
        {
            // Views is copied first because closing a window takes it out of the collection, which
            // the Single call below relies on.
            foreach (IWindowContent view in m_Fixture.Workspace.Views.ToArray())
                view.WorkspaceWindow.CloseWindow();
            MenuItem("welvaLix\\Options\\", "welvaLix\\Options\\SecurutyEditor\\").PerformClick();
            m_Editor = m_Fixture.Workspace.Views.Single().Control;
        }

        private ToolStripMenuItem MenuItem(string bar, string item)
        {
            // Menu items are looked up by their path names, first on the bar and then in its
            // drop-down; a name that is not there gives null and the cast chain throws.
            return (ToolStripMenuItem)((ToolStripMenuItem)m_Fixture.Menu.MenuStrip.Items[bar]).DropDownItems[item];
        }

        private T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws when the name is missing or used twice,
            // so every lookup also checks that the control is unique.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private void Press(string commands, string button)
        {
            // Buttons are looked up inside a named command strip because several strips hold
            // buttons of the same name, such as lblNew and lblDelete.
            Find<Button>(Find<Control>(m_Editor, commands), button).PerformClick();
        }

        private TreeView Tree
        {
            get { return Find<TreeView>(m_Editor, "tvGrupi"); }
        }

        private static string[] Column(DataGridView grid, string column)
        {
            // Reads one column row by row in display order; Convert.ToString turns a null cell
            // into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        private string[] Listed(string grid, string column)
        {
            return Column(Find<DataGridView>(m_Editor, grid), column);
        }

        /// <summary>A group stored through the provider, then picked in a reopened editor.</summary>
        private Guid Grupa(string name)
        {
            CCategory grupa = new CCategory { Name = name };
            EditorFixture.P<IDBCategory>().SaveCategory(grupa, EditorFixture.Root);
            Open();
            // Node 0 is the root, so groups are its direct children; the name must be unique there
            // or Single throws, hence each test's own group name.
            Tree.SelectedNode = Tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            // The ID of the saved object is what the later provider lookups in the tests take.
            return grupa.ID;
        }

        private void AddPermissions(params string[] paths)
        {
            EditorFixture.Modal<FrmAddPermission>(() => Press("m_CommandPermissions", "lblNew"), dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog, "oxdgPermissions");
                // Cleared first, so the selection holds exactly the rows whose PermissionPath is
                // asked for.
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                    if (paths.Contains(((CPermission)row.DataBoundItem).PermissionPath))
                        row.Selected = true;
                Find<Button>(dialog, "lblSave").PerformClick();
            });
        }

        private string[] AddLica(params string[] lica)
        {
            string[] offered = null;
            EditorFixture.Modal<FrmAddLica>(() => Press("m_CommandsLica", "lblNew"), dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog, "oxdgLica");
                // Read before any row is ticked, so it is the full list the dialog offered when it
                // opened.
                offered = Column(grid, "Lice");
                foreach (DataGridViewRow row in grid.Rows)
                    if (lica.Contains(row.Cells["Lice"].Value))
                        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Selected"].Index, row.Index) });
                Find<Button>(dialog, "lblSave").PerformClick();
            });
            return offered;
        }

        private void SelectRow(string grid, string column, string value)
        {
            DataGridView dg = Find<DataGridView>(m_Editor, grid);
            // IndexOf gives -1 for a value that is not in the column, and Rows[-1] throws, so the
            // value must be listed; the new current cell moves the current row, which the delete
            // buttons act on.
            dg.CurrentCell = dg.Rows[Array.IndexOf(Column(dg, column), value)].Cells[0];
        }

        [Fact]
        public void OptionsItemOpensTheEditorOnce_WithTheGroupsUnderTheRoot()
        {
            // The editor is already open from the constructor, so this second click must not add
            // another view, which Single below checks.
            MenuItem("welvaLix\\Options\\", "welvaLix\\Options\\SecurutyEditor\\").PerformClick();

            Assert.IsType<ucSecurityEditor>(m_Fixture.Workspace.Views.Single());
            // The tree has exactly one top node, the root, with the groups beneath it.
            Assert.Equal("Групи", Tree.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Contains("Администратори", Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void NewAndEdit_StoreTheGroupsNameAndDescription()
        {
            EditorFixture.Modal<FrmGrupa>(() => Press("m_CategoryCommands", "lblNew"), dialog =>
            {
                Find<TextBox>(dialog, "txtIme").Text = "Operateri";
                Find<TextBox>(dialog, "txtOpis").Text = "Vnes";
                Find<Button>(dialog, "lblSave").PerformClick();
            });
            // After saving, the new group is the selected node and the permission commands are
            // enabled for it.
            Assert.Equal("Operateri", Tree.SelectedNode.Text);
            Assert.True(Find<Control>(m_Editor, "m_CommandPermissions").Enabled);

            EditorFixture.Modal<FrmGrupa>(() => Press("m_CategoryCommands", "lblEdit"), dialog =>
            {
                Assert.Equal("Vnes", Find<TextBox>(dialog, "txtOpis").Text);
                Find<TextBox>(dialog, "txtIme").Text = "Operateri 2";
                Find<Button>(dialog, "lblSave").PerformClick();
            });

            // The edit keeps the description typed at creation, both in the stored record and in
            // the dialog.
            CCategory stored = EditorFixture.P<IDBCategory>().GetCategories(EditorFixture.Root).Single(c => c.Name == "Operateri 2");
            Assert.Equal("Vnes", stored.Description);
            Assert.Equal("Operateri 2", Tree.SelectedNode.Text);
        }

        [Fact]
        public void NewWithoutAName_StaysOpenAndCancelStoresNothing()
        {
            int count = EditorFixture.P<IDBCategory>().GetCategories(EditorFixture.Root).Count;
            bool open = false;
            EditorFixture.Modal<FrmGrupa>(() => Press("m_CategoryCommands", "lblNew"), dialog =>
            {
                Find<Button>(dialog, "lblSave").PerformClick();
                // Read before Cancel closes the dialog: Save without a name must leave it shown,
                // with no DialogResult set.
                open = dialog.Visible && dialog.DialogResult == DialogResult.None;
                Find<Button>(dialog, "lblCancel").PerformClick();
            });

            Assert.True(open);
            Assert.Equal(count, EditorFixture.P<IDBCategory>().GetCategories(EditorFixture.Root).Count);
        }

        [Fact]
        public void AddedPermissionsAreListed_AndTheDialogOffersOnlyMissingOnes()
        {
            Guid grupa = Grupa("Prava");
            AddPermissions(Azuriranja, Opstini);

            // Sorted because only the set of rows is asserted, not their order; Azuriranja comes
            // first because Opstini begins with it.
            Assert.Equal(new[] { Azuriranja, Opstini }, Listed("oxdgPermissions", "PermissionPath").OrderBy(p => p));
            Assert.Equal(new[] { Azuriranja, Opstini }, EditorFixture.P<IDBSecurityProvider>().GetGroupPermissionPaths(grupa).OrderBy(p => p));

            string[] offered = null;
            EditorFixture.Modal<FrmAddPermission>(() => Press("m_CommandPermissions", "lblNew"), dialog =>
            {
                offered = Column(Find<DataGridView>(dialog, "oxdgPermissions"), "PermissionPath");
                Find<Button>(dialog, "lblCancel").PerformClick();
            });
            // Paths the group lacks are still offered, and the ones it already has are left out.
            Assert.Contains("welvaLix\\Options\\SecurityEditor\\", offered);
            Assert.DoesNotContain(Azuriranja, offered);
        }

        [Fact]
        public void TickedPersonsAreAdded_AndOnlyNonMembersAreOffered()
        {
            Guid grupa = Grupa("Lica");
            string[] offered = AddLica("marko");

            // Both are in the list read at opening; after saving, marko is the only member, and
            // the provider no longer names marko as outside the group.
            Assert.Contains("admin", offered);
            Assert.Contains("marko", offered);
            Assert.Equal(new[] { "marko" }, Listed("oxdgLica", "Lice"));
            Assert.DoesNotContain(EditorFixture.P<IDBSecurityProvider>().GetLicaNotInGrupup(grupa), l => l.Lice == "marko");
        }

        [Fact]
        public void RemovingAPermissionOrAPerson_AsksFirstAndOnlyOkRemoves()
        {
            Guid grupa = Grupa("Brisenje");
            AddPermissions(Azuriranja);
            AddLica("marko");

            // The third argument answers the confirmation with Cancel, and the permission row must
            // stay.
            EditorFixture.Modal<Form>(() => Press("m_CommandPermissions", "lblDelete"), null, "Cancel");
            Assert.Equal(new[] { Azuriranja }, Listed("oxdgPermissions", "PermissionPath"));

            // Without that argument the press removes the row, as the asserts below show; each
            // delete acts on the grid's current row, here the only one.
            List<string> asked = EditorFixture.Modal<Form>(() => Press("m_CommandPermissions", "lblDelete"), null);
            EditorFixture.Modal<Form>(() => Press("m_CommandsLica", "lblDelete"), null);

            Assert.Equal(2, asked.Count);
            Assert.Empty(Listed("oxdgPermissions", "PermissionPath"));
            Assert.Empty(Listed("oxdgLica", "Lice"));
            // The removals must reach the stored data too, not only the grids.
            Assert.Empty(EditorFixture.P<IDBSecurityProvider>().GetGroupPermissionPaths(grupa));
            Assert.Empty(EditorFixture.P<IDBSecurityProvider>().GetLicaByGroup(grupa));
        }

        /// <summary>
        /// What pero sees at a start: whether the Azuriranja pad shows, the entries it lists, and
        /// whether the menu bar has Azuriranja. The start's menu service is a new one, so the
        /// fixture's menu stays as admin's.
        /// </summary>
        private static string[] PeroSees()
        {
            EditorFixture.LogIn("pero");
            try
            {
                List<string> seen = new List<string>();
                MenuService menu = new MenuService();
                oXServices.AddNewService(menu);
                menu.AddMenuCommand(typeof(PadAddin).Assembly);
                WorkspaceAddinPad pad = new WorkspaceAddinPad(Azuriranja);
                // PermissionPath is set before Initialize, and the pad is counted only when
                // CheckRequestPermission allows it for the logged-in person.
                pad.PermissionPath = Azuriranja;
                pad.Initialize();
                if (oXSecurity.CheckRequestPermission(pad))
                    seen.AddRange(pad.Controls.OfType<WorkSpaceAddinNode>().Select(n => n.Path).Prepend("pad"));
                // Only the Azuriranja item of the menu bar is kept, so with both permissions
                // granted the result is "pad", Opstini, then Azuriranja.
                seen.AddRange(menu.MenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).Where(n => n == Azuriranja));
                return seen.ToArray();
            }
            finally
            {
                // In finally, so admin is back even when a step throws, because the calling test
                // goes on editing as admin.
                EditorFixture.LogIn("admin");
            }
        }

        [Fact]
        public void PermissionsGivenInTheEditor_DecideWhatPeroSees()
        {
            // Before any group grants pero anything, there is no pad, no entry and no menu item.
            Assert.Empty(PeroSees());

            Grupa("Grupa pero");
            AddPermissions(Azuriranja, Opstini);
            AddLica("pero");
            Assert.Equal(new[] { "pad", Opstini, Azuriranja }, PeroSees());

            // Delete acts on the current row, so Opstini is made current first.
            SelectRow("oxdgPermissions", "PermissionPath", Opstini);
            EditorFixture.Modal<Form>(() => Press("m_CommandPermissions", "lblDelete"), null);
            // Without Opstini, the pad and the menu item remain but the entry goes.
            Assert.Equal(new[] { "pad", Azuriranja }, PeroSees());

            // pero is the only member and so the current row of the persons grid; removing pero
            // takes everything away.
            EditorFixture.Modal<Form>(() => Press("m_CommandsLica", "lblDelete"), null);
            Assert.Empty(PeroSees());
        }

        /// <summary>
        /// The entries under Options in the menu that marko gets at a start.
        /// </summary>
        private static string[] MarkoOptions()
        {
            EditorFixture.LogIn("marko");
            try
            {
                MenuService menu = new MenuService();
                menu.AddMenuCommand(typeof(OptionsMeni).Assembly);
                menu.AddMenuCommand(typeof(OptionsMeniSecurutyEditor).Assembly);
                // The Options bar item must exist even when its list is empty, since a missing
                // name gives null and the cast chain throws.
                return ((ToolStripMenuItem)menu.MenuStrip.Items["welvaLix\\Options\\"]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
            }
            finally
            {
                EditorFixture.LogIn("admin");
            }
        }

        [Fact]
        public void SecurityEditorEntry_ShowsOnlyForAGroupWithItsPermission()
        {
            Grupa("Opcii");
            // A path one letter short of the Options path grants nothing under Options.
            AddPermissions("welvaLix\\Option\\");
            AddLica("marko");
            Assert.Empty(MarkoOptions());

            AddPermissions("welvaLix\\Options\\SecurityEditor\\");
            // Only after the SecurityEditor permission is given does the item named SecurutyEditor
            // appear, and it is the only entry.
            Assert.Equal(new[] { "welvaLix\\Options\\SecurutyEditor\\" }, MarkoOptions());
        }
    }
}
