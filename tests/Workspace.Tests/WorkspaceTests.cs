using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;
using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.Services;
using ZalmeDor.Workspace;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Workspace.Tests
{
    public static class AddinLog
    {
        public static List<string> Built = new List<string>();
    }

    public class WorkspaceTests
    {
        /// <summary>
        /// Writes an assembly whose addin attribute records its name when built.
        /// </summary>
        private static void CompileAddin(string name)
        {
            string source = "[assembly: " + name + ".Addin]\n" +
                "namespace " + name + " { public class Addin : ZalmeDor.AddinAttribute {" +
                " public override void BildItems() { Workspace.Tests.AddinLog.Built.Add(\"" + name + "\"); } } }";
            CompilerParameters options = new CompilerParameters();
            options.OutputAssembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
            options.ReferencedAssemblies.Add(typeof(AddinAttribute).Assembly.Location);
            options.ReferencedAssemblies.Add(typeof(AddinLog).Assembly.Location);
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.Empty(results.Errors);
        }

        [Fact]
        public void LoaderBuildsTheAddinsInTheListedOrder()
        {
            CompileAddin("AddinOne");
            CompileAddin("AddinTwo");
            AddinLog.Built.Clear();

            Program.LoadAddins("AddinTwo; AddinOne;");

            Assert.Equal(new[] { "AddinTwo", "AddinOne" }, AddinLog.Built);
        }

        private static string[] Texts(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
        }

        [Fact]
        public void MenuCommandsArePlacedByTheirAttributePathAndIndex()
        {
            MenuService menu = new MenuService();
            menu.AddMenuCommand(typeof(ZalmeDorAddin).Assembly);
            menu.AddMenuCommand(typeof(ZalmeDor.Workspace.Pads.PadAddin).Assembly);

            ToolStripItemCollection bar = menu.MenuStrip.Items;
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
            content.WorkspaceWindow = window;

            Assert.Same(window, workspace.ActivWindow);
            Assert.Same(content, workspace.ActivWindow.WindowContent);
            Assert.Contains<IWindowContent>(content, workspace.Views);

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
            workspace.Show();
            IWorkspaceWindow[] windows = new IWorkspaceWindow[3];
            for (int i = 0; i < windows.Length; i++)
            {
                BaseWindowContent content = new BaseWindowContent();
                windows[i] = workspace.ShowView(content);
                content.WorkspaceWindow = windows[i];
            }

            windows[0].CloseWindow();

            Assert.Same(windows[1], workspace.ActivWindow);
            Assert.True(((Form)windows[1]).Visible);
            workspace.Dispose();
        }
    }
}
