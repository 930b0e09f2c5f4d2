/*
 * Tests the workspace framework without the database fixture. Addins are compiled at test time and
 * loaded by name to check the build order. Menu commands are placed by their paths, views open and
 * close as tabs in frmWorkspace, a pad groups screens by path, and a node recovers after its
 * screen fails to open. Parallel runs are disabled because the tests set the global workspace and
 * register services.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;
using ZalmeDor;
using ZalmeDor.Commands;
using ZalmeDor.GUI;
using ZalmeDor.Services;
using ZalmeDor.Workspace;
using ZalmeDor.Workspace.Pads;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Workspace.Tests
{
    public static class AddinLog
    {
        /// <summary>
        /// The list is shared between the test and the compiled addins, so a test must clear it
        /// before loading.
        /// </summary>
        public static List<string> Built = new List<string>();
    }

    /// <summary>
    /// A screen whose window content fails to open.
    /// </summary>
    public class BrokenScreen : CWorkSpaceAddin
    {
        public BrokenScreen(string path) { m_Path = path; m_STR_ID = "STR_File"; }
        /// <summary>
        /// It always throws, which lets the tests follow the path where a screen fails to open.
        /// </summary>
        public override IWindowContent GetWindowContent() { throw new InvalidOperationException("no screen"); }
        public override Type GetGetWindowContentType() { return typeof(BaseWindowContent); }
    }

    public class ClickNode : WorkSpaceAddinNode
    {
        public ClickNode(IWorkSpaceAddin addin, string path) : base(addin, path) { }
        /// <summary>
        /// Exposes the protected OnClick so a test can click the node without real input.
        /// </summary>
        public void Click() { OnClick(EventArgs.Empty); }
    }

    public class WorkspaceTests
    {
        /// <summary>
        /// Writes an assembly whose addin attribute records its name when built.
        /// </summary>
        private static void CompileAddin(string name)
        {
            // For the name "AddinOne" this produces namespace AddinOne with an assembly attribute
            // AddinOne.Addin, whose BildItems adds "AddinOne" to AddinLog.Built.
            string source = "[assembly: " + name + ".Addin]\n" +
                "namespace " + name + " { public class Addin : ZalmeDor.AddinAttribute {" +
                " public override void BildItems() { Workspace.Tests.AddinLog.Built.Add(\"" + name + "\"); } } }";
            CompilerParameters options = new CompilerParameters();
            // The assembly is written to the application base directory, so a load by its simple
            // name can find it.
            options.OutputAssembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
            options.ReferencedAssemblies.Add(typeof(AddinAttribute).Assembly.Location);
            // The test assembly is referenced so the generated code can reach AddinLog.
            options.ReferencedAssemblies.Add(typeof(AddinLog).Assembly.Location);
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.Empty(results.Errors);
        }

        [Fact]
        public void LoaderBuildsTheAddinsInTheListedOrder()
        {
            CompileAddin("AddinOne");
            CompileAddin("AddinTwo");
            // Cleared after compiling and before loading, so only builds from this load are
            // recorded.
            AddinLog.Built.Clear();

            // The list has spaces and a trailing semicolon. The expected order follows the list,
            // not the names or the compile order.
            Program.LoadAddins("AddinTwo; AddinOne;");

            Assert.Equal(new[] { "AddinTwo", "AddinOne" }, AddinLog.Built);
        }

        private static string[] Texts(ToolStripItemCollection items)
        {
            // Returns each item's Name, which holds its full menu path.
            return items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
        }

        [Fact]
        public void MenuCommandsArePlacedByTheirAttributePathAndIndex()
        {
            MenuService menu = new MenuService();
            menu.AddMenuCommand(typeof(ZalmeDorAddin).Assembly);
            menu.AddMenuCommand(typeof(ZalmeDor.Workspace.Pads.PadAddin).Assembly);

            ToolStripItemCollection bar = menu.MenuStrip.Items;
            // The five top-level menus must appear in exactly this order after both assemblies are
            // added.
            Assert.Equal(new[] { "welvaLix\\File\\", "welvaLix\\Azuriranja\\", "welvaLix\\IndustriskiZoni\\", "welvaLix\\Options\\", "welvaLix\\Help\\" }, Texts(bar));
            ToolStripMenuItem file = (ToolStripMenuItem)bar[0];
            Assert.Equal(new[] { "welvaLix\\File\\New\\", "welvaLix\\File\\Save\\", "welvaLix\\File\\Close\\", "welvaLix\\File\\Exit\\" }, Texts(file.DropDownItems));
            ToolStripMenuItem help = (ToolStripMenuItem)bar[4];
            Assert.Equal(new[] { "welvaLix\\Help\\Licenci\\", "welvaLix\\Help\\ZaNas\\", "welvaLix\\Help\\Update\\",
                "welvaLix\\Help\\Upastvo\\", "welvaLix\\Help\\Komentari\\", "welvaLix\\Help\\Kalkulator\\" }, Texts(help.DropDownItems));
            Assert.Equal("welvaLix\\Options\\RunAs\\", ((ToolStripMenuItem)bar[3]).DropDownItems[0].Name);
        }

        [Fact]
        public void AViewOpensInATabBecomesActiveAndCloses()
        {
            MenuService menu = new MenuService();
            frmWorkspace workspace = new frmWorkspace(menu.MenuStrip);
            calreNiaSingleton.WorkSpace = workspace;
            BaseWindowContent content = new BaseWindowContent();

            IWorkspaceWindow window = workspace.ShowView(content);
            // The content is told its window so that CloseWindow can act on it.
            content.WorkspaceWindow = window;

            Assert.Same(window, workspace.ActivWindow);
            Assert.Same(content, workspace.ActivWindow.WindowContent);
            Assert.Contains<IWindowContent>(content, workspace.Views);

            // Closing the only view clears the active window, empties Views and disposes the
            // content.
            window.CloseWindow();

            Assert.Null(workspace.ActivWindow);
            Assert.Empty(workspace.Views);
            Assert.True(content.IsDisposed);
            workspace.Dispose();
        }

        [Fact]
        public void ClosingTheFirstTabShowsTheNextOneAndMakesItActive()
        {
            MenuService menu = new MenuService();
            frmWorkspace workspace = new frmWorkspace(menu.MenuStrip);
            calreNiaSingleton.WorkSpace = workspace;
            // The window is shown here so the test can check whether the next tab becomes visible.
            workspace.Show();
            IWorkspaceWindow[] windows = new IWorkspaceWindow[3];
            for (int i = 0; i < windows.Length; i++)
            {
                BaseWindowContent content = new BaseWindowContent();
                windows[i] = workspace.ShowView(content);
                content.WorkspaceWindow = windows[i];
            }

            // Closing the first of three tabs must make the second one active and visible.
            windows[0].CloseWindow();

            Assert.Same(windows[1], workspace.ActivWindow);
            Assert.True(((Form)windows[1]).Visible);
            workspace.Dispose();
        }

        [Fact]
        public void FileCloseAndExitKeepTheirOwnPaths()
        {
            MenuService menu = new MenuService();
            // Each command is added at its own Path; File then holds only Close and Exit as
            // children.
            foreach (AbstractMenuCommand command in new AbstractMenuCommand[] { new FileMenu(), new FileMenuClose(), new FileMenuExit() })
                menu.AddMenuCommand(command.Path, command);

            ToolStripMenuItem file = (ToolStripMenuItem)menu.MenuStrip.Items[0];
            Assert.Equal(new[] { "welvaLix\\File\\Close\\", "welvaLix\\File\\Exit\\" }, Texts(file.DropDownItems));
        }

        [Fact]
        public void APadGroupsScreensUnderAPathWithoutAnAddin()
        {
            // A fresh MenuService is registered before the pad is built, so it has one in the
            // services.
            oXServices.AddNewService(new MenuService());
            calreNiaAddins.AddAddin(new BrokenScreen("welvaLix\\Grupi\\Grupa\\Ekran\\"));
            // The registered screen path has a middle level "Grupa" that no addin owns.
            WorkspaceAddinPad pad = new WorkspaceAddinPad("welvaLix\\Grupi\\");

            pad.Initialize();

            // Initialize creates a single group node for that middle level, and the screen node
            // sits inside it.
            WorkSpaceAddinNode group = (WorkSpaceAddinNode)Assert.Single(pad.Controls.Cast<Control>());
            Assert.Equal("welvaLix\\Grupi\\Grupa\\", group.Path);
            Assert.Equal("welvaLix\\Grupi\\Grupa\\Ekran\\", ((WorkSpaceAddinNode)Assert.Single(group.Controls.Cast<Control>())).Path);
        }

        [Fact]
        public void ANodeIsEnabledAgainAfterItsScreenFailsToOpen()
        {
            oXServices.AddNewService(new MenuService());
            frmWorkspace workspace = new frmWorkspace(new MenuService().MenuStrip);
            calreNiaSingleton.WorkSpace = workspace;
            ClickNode node = new ClickNode(new BrokenScreen("welvaLix\\Grupi\\Ekran\\"), "welvaLix\\Grupi\\Ekran\\");

            // The exception from GetWindowContent reaches the caller of Click.
            Assert.Throws<InvalidOperationException>(() => node.Click());

            // The node is enabled again even though the open failed.
            Assert.True(node.Enabled);
            workspace.Dispose();
        }
    }
}
