using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ZalmeDor.Commands;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Builds the main menu bar from the menu commands. A command goes under the command whose
    /// path is its parent ("welvaLix\File\New\" under "welvaLix\File\"); those right under
    /// "welvaLix\" form the bar. Siblings are ordered by index. A command the security check
    /// refuses is left out with everything below it.
    /// </summary>
    public class MenuService : AbstractService, IMenuService
    {
        private const string RootPath = "welvaLix\\";

        private class Entry
        {
            public string Path;
            public int Index;
            public AbstractMenuCommand Command;
        }

        private List<Entry> m_Entries = new List<Entry>();
        private MenuStrip m_MenuStrip = new MenuStrip();

        public MenuStrip MenuStrip
        {
            get { return m_MenuStrip; }
        }

        /// <summary>
        /// Creates and places each class of the assembly tagged with oXMenuItem.
        /// </summary>
        public void AddMenuCommand(Assembly assembly)
        {
            foreach (Type t in assembly.GetTypes())
            {
                oXMenuItemAttribute attr = (oXMenuItemAttribute)Attribute.GetCustomAttribute(t, typeof(oXMenuItemAttribute));
                if (attr == null || t.IsAbstract || !typeof(AbstractMenuCommand).IsAssignableFrom(t))
                    continue;
                Place(attr.Path, attr.Index, (AbstractMenuCommand)Activator.CreateInstance(t));
            }
            Rebuild();
        }

        /// <summary>
        /// Places the command at path; a command already at that path is replaced.
        /// </summary>
        public void AddMenuCommand(string path, AbstractMenuCommand command)
        {
            command.Path = path;
            Place(path, command.Index, command);
            Rebuild();
        }

        private void Place(string path, int index, AbstractMenuCommand command)
        {
            m_Entries.RemoveAll(e => e.Path == path);
            m_Entries.Add(new Entry { Path = path, Index = index, Command = command });
        }

        private static string ParentPath(string path)
        {
            string trimmed = path.TrimEnd('\\');
            int i = trimmed.LastIndexOf('\\');
            return i < 0 ? string.Empty : trimmed.Substring(0, i + 1);
        }

        private List<Entry> Children(string parentPath)
        {
            List<Entry> children = m_Entries.FindAll(e => ParentPath(e.Path) == parentPath);
            // A stable sort keeps the order of arrival among equal indexes.
            List<Entry> sorted = new List<Entry>();
            foreach (Entry e in children)
            {
                int i = sorted.FindLastIndex(s => s.Index <= e.Index);
                sorted.Insert(i + 1, e);
            }
            return sorted;
        }

        private void Rebuild()
        {
            m_MenuStrip.SuspendLayout();
            m_MenuStrip.Items.Clear();
            foreach (ToolStripMenuItem item in BuildItems(RootPath))
                m_MenuStrip.Items.Add(item);
            m_MenuStrip.ResumeLayout();
        }

        private List<ToolStripMenuItem> BuildItems(string parentPath)
        {
            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
            foreach (Entry e in Children(parentPath))
            {
                if (!string.IsNullOrEmpty(e.Command.PermissionPath) && !oXSecurity.CheckRequestPermission(e.Command))
                    continue;

                AbstractMenuCommand command = e.Command;
                ToolStripMenuItem item = new ToolStripMenuItem(command.Text);
                item.Name = e.Path;
                item.Tag = command;
                item.Click += delegate { command.Run(); };
                foreach (ToolStripMenuItem child in BuildItems(e.Path))
                    item.DropDownItems.Add(child);
                if (item.DropDownItems.Count > 0)
                    item.DropDownOpening += new EventHandler(item_DropDownOpening);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Each time a menu opens, its children check their state.
        /// </summary>
        private void item_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem child in ((ToolStripMenuItem)sender).DropDownItems)
            {
                AbstractMenuCommand command = child.Tag as AbstractMenuCommand;
                if (command == null)
                    continue;
                command.OnParentPopup();
                child.Enabled = command.IsEnabled;
            }
        }
    }
}
