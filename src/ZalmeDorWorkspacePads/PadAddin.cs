/*
 * Sets up the welvaLix workspace menus and pads in the host application. The assembly-level
 * PadAddin attribute's BildItems passes this assembly to the menu service. It then creates two
 * WorkspaceAddinPad instances, adds a permission for each and shows them in the workspace. Menu
 * command classes tagged with oXMenuItem carry their menu path and position. The File commands act
 * on the workspace's active window and set their enabled state when their parent menu opens.
 * WorkspaceAddinMenuItem wraps one configured addin and hands it to the command factory, which
 * runs the command registered under the addin's path.
 */
using System;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

using ZalmeDor.Services;
using ZalmeDor.GUI;
using ZalmeDor.Security;
using ZalmeDor.Commands;

[assembly: ZalmeDor.Workspace.Pads.PadAddin]

namespace ZalmeDor.Workspace.Pads
{
    #region WorkspaceAddinMenuItem
    /// <summary>
    /// Menu command for one configured workspace addin. Its text, image and position come from the
    /// addin, which is either given to the constructor or found when Path is assigned.
    /// </summary>
    public class WorkspaceAddinMenuItem : AbstractMenuCommand, ICommand
    {
        /// <summary>
        /// Stays null until a constructor or the Path setter supplies an addin; while it is null,
        /// Run does nothing and returns null.
        /// </summary>
        private IWorkSpaceAddin m_Addin = null;

        public WorkspaceAddinMenuItem()
        {
            this.Text = "Test";
        }

        public WorkspaceAddinMenuItem(IWorkSpaceAddin wAddin)
        {
            m_Addin = wAddin;
            ImageID = wAddin.BMP_ID;
            Index = wAddin.Index;
            // STR_ID is a resource key, resolved to display text in the current language.
            this.Text = oXMultiLang.Language.GetString(wAddin.STR_ID);
        }

        /// <summary>
        /// Builds the item from raw keys without an addin, so Run returns null unless a later Path
        /// assignment finds one.
        /// </summary>
        public WorkspaceAddinMenuItem(string stringID, string imageID, int index)
        {
            ImageID = imageID;
            Index = index;
            this.Text = oXMultiLang.Language.GetString(stringID);
        }

        #region ICommand Members
        public override object Run()
        {
            if (m_Addin != null)
            {
                // The factory runs the command registered for the addin's path with the addin as
                // argument, and its return value is passed back to the caller.
                return CGCommndFactory.Factory.ExecudeCommand(m_Addin.Path, m_Addin);
            }
            return null;
        }

        public override string Path
        {
            set
            {
                // The base value is stored first because the lookup below reads it back through
                // the Path getter.
                base.Path = value;
                // When the path matches a configured addin, the item adopts that addin; otherwise
                // the current addin, image, index and text are kept.
                IWorkSpaceAddin findMe = calreNiaAddins.Addins.FindConfigPadByPath(Path);
                if (findMe != null)
                {
                    m_Addin = findMe;
                    ImageID = findMe.BMP_ID;
                    Index = findMe.Index;
                    this.Text = oXMultiLang.Language.GetString(findMe.STR_ID);
                }
            }
            get
            {
                return base.Path;
            }
        }

        public override object Owner
        {
            // Assigned owners are discarded, so Owner reports the base class's value.
            set
            {
            }
            get
            {
                return base.Owner;
            }
        }

        #endregion
    }
    #endregion

    #region PadAddin
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
    public class PadAddin : AddinAttribute
    {
        public PadAddin()
        {
        }

        /// <summary>
        /// Base setup runs first, then menu registration, then pad creation.
        /// </summary>
        public override void BildItems()
        {
            base.BildItems();
            IMenuService mService = oXServices.Services.GetService(typeof(IMenuService)) as IMenuService;
            // Registers this assembly's menu commands with the menu service before any pad is
            // shown.
            mService.AddMenuCommand(this.GetType().Assembly);

            // Each pad is filled from the addin configuration under its path; the permission path
            // equals that path, so the permission registered next applies to this pad.
            WorkspaceAddinPad azuriranja = new WorkspaceAddinPad("welvaLix\\Azuriranja\\", "STR_Azuriranja", "BMP_Azuriranja1");
            azuriranja.PermissionPath = "welvaLix\\Azuriranja\\";
            oXSecurity.Permissions.Add(new CPermission("STR_Azuriranja", azuriranja.PermissionPath, 99));
            // The pad is shown only after its permission has been added.
            calreNiaSingleton.WorkSpace.ShowPad(azuriranja);

            WorkspaceAddinPad industriskiZoni = new WorkspaceAddinPad("welvaLix\\IndustriskiZoni\\", "STR_IndustriskiZoni", "BMP_IndustriskiZoni");
            industriskiZoni.PermissionPath = "welvaLix\\IndustriskiZoni\\";
            oXSecurity.Permissions.Add(new CPermission("STR_IndustriskiZoni", industriskiZoni.PermissionPath, 199));
            calreNiaSingleton.WorkSpace.ShowPad(industriskiZoni);
        }
    }
    #endregion

    #region AzuriranjaMenuItem
    /// <summary>
    /// The attribute gives the menu path and position; the constructor sets the same values on the
    /// instance.
    /// </summary>
    [oXMenuItem("welvaLix\\Azuriranja\\", 1)]
    public class AzuriranjaMenuItem : AbstractMenuCommand, ICommand
    {
        public AzuriranjaMenuItem()
        {
            this.Index = 1;
            this.Text = oXMultiLang.Language.GetString("STR_Azuriranja");
            this.Path = "welvaLix\\Azuriranja\\";
            this.PermissionPath = Path;
        }

        private void AddSecurity()
        {
            this.PermissionPath = Path;
            oXSecurity.Permissions.Add(new
                CPermission("STR_Azuriranja", this.PermissionPath, 0));
        }

        #region ICommand Members
        /// <summary>
        /// Group-level items like this one return null from Run; they only hold a place in the
        /// menu.
        /// </summary>
        public override object Run()
        {
            return null;
        }
        #endregion
    }
    #endregion

    #region IndustriskiZoniMeni
    [oXMenuItem("welvaLix\\IndustriskiZoni\\", 2)]
    public class IndustriskiZoniMeni : AbstractMenuCommand, ICommand
    {
        public IndustriskiZoniMeni()
        {
            this.ImageID = "BMP_IndustriskiZoni";
            this.Index = 2;
            this.Text = oXMultiLang.Language.GetString("STR_IndustriskiZoni");
            this.Path = "welvaLix\\IndustriskiZoni\\";
        }

        #region ICommand Members
        public override object Run()
        {
            return null;
        }
        #endregion
    }
    #endregion

    #region IzleziMenuItem
    public class IzleziMenuItem : AbstractMenuCommand, ICommand
    {
        public IzleziMenuItem()
        {
            this.Index = 8;
            this.Text = oXMultiLang.Language.GetString("STR_Izlezi");
            this.Path = "welvaLix\\Izlezi\\";
        }

        #region ICommand Members
        public override object Run()
        {
            return null;
        }
        #endregion
    }
    #endregion

    #region FileMenu
    [oXMenuItem("welvaLix\\File\\", 0)]
    public class FileMenu : AbstractMenuCommand, ICommand
    {
        public FileMenu()
        {
            this.Index = 0;
            this.Text = oXMultiLang.Language.GetString("STR_File");
            this.Path = "welvaLix\\File\\";
        }

        #region ICommand Members
        public override object Run()
        {
            return null;
        }
        #endregion
    }
    #endregion

    #region FileMenuNew
    [oXMenuItem("welvaLix\\File\\New\\", 1)]
    public class FileMenuNew : AbstractMenuCommand, ICommand
    {
        public FileMenuNew()
        {
            this.ImageID = "BMP_New_Button";
            this.Index = 1;
            this.Text = oXMultiLang.Language.GetString("STR_New");
            this.Path = "welvaLix\\File\\New\\";
        }

        #region ICommand Members
        /// <summary>
        /// Enabled only when the active window has content that is neither read-only nor view-only
        /// and has no unsaved changes; no active window, or no content, disables it.
        /// </summary>
        public override void OnParentPopup()
        {
            base.OnParentPopup();
            IWorkspaceWindow ww = calreNiaSingleton.WorkSpace.ActivWindow;
            if (ww != null && ww.WindowContent != null)
            {
                if (!ww.WindowContent.IsReadOnly 
                    && !ww.WindowContent.IsViewOnly 
                    && !ww.WindowContent.IsDirty)
                {
                    this.IsEnabled = true;
                }
                else
                {
                    this.IsEnabled = false;
                }
            }
            else 
            {
                this.IsEnabled = false;
            }
        }

        public override object Run()
        {
            IWorkspaceWindow ww = calreNiaSingleton.WorkSpace.ActivWindow;
            if (ww != null && ww.WindowContent != null)
            {
                // Unlike the popup check, this test does not look at IsDirty.
                if (!ww.WindowContent.IsReadOnly && !ww.WindowContent.IsViewOnly)
                {
                    ww.WindowContent.NewContent();
                }
                else
                {
                    // Content that cannot be edited disables the item, and nothing new is created.
                    this.IsEnabled = false;
                }
            }
            return null;
        }
        #endregion
    }
    #endregion

    #region FileMenuSave
    [oXMenuItem("welvaLix\\File\\Save\\", 2)]
    public class FileMenuSave : AbstractMenuCommand, ICommand
    {
        public FileMenuSave()
        {
            this.ImageID = "BMP_Save_Button";
            this.Index = 2;
            this.Text = oXMultiLang.Language.GetString("STR_Save");
            this.Path = "welvaLix\\File\\Save\\";
        }

        #region ICommand Members
        /// <summary>
        /// Enabled exactly when the active window's content has unsaved changes.
        /// </summary>
        public override void OnParentPopup()
        {
            base.OnParentPopup();
            IWorkspaceWindow ww = calreNiaSingleton.WorkSpace.ActivWindow;
            if (ww != null && ww.WindowContent != null)
            {
                if (ww.WindowContent.IsDirty)
                {
                    this.IsEnabled = true;
                }
                else
                {
                    this.IsEnabled = false;
                }
            }
            else
            {
                this.IsEnabled = false;
            }
        }

        public override object Run()
        {
            IWorkspaceWindow ww = calreNiaSingleton.WorkSpace.ActivWindow;
            if (ww != null && ww.WindowContent != null)
            {
                // Read-only or view-only content is not saved, even when it is dirty.
                if (!ww.WindowContent.IsReadOnly && !ww.WindowContent.IsViewOnly)
                {
                    ww.WindowContent.SaveContent();
                }
            }
            return null;
        }
        #endregion
    }
    #endregion

    #region FileMenuClose
    [oXMenuItem("welvaLix\\File\\Close\\", 3)]
    public class FileMenuClose : AbstractMenuCommand, ICommand
    {
        public FileMenuClose()
        {
            this.ImageID = "BMP_Close_Button";
            this.Index = 3;
            this.Text = oXMultiLang.Language.GetString("STR_Close");
            this.Path = "welvaLix\\File\\Close\\";
        }

        #region ICommand Members
        /// <summary>
        /// Enabled whenever a window is active, even one without content.
        /// </summary>
        public override void OnParentPopup()
        {
            base.OnParentPopup();
            IWorkspaceWindow ww = calreNiaSingleton.WorkSpace.ActivWindow;
            if (ww != null)
            {
                this.IsEnabled = true;
            }
            else
            {
                this.IsEnabled = false;
            }
        }


        public override object Run()
        {
            IWorkspaceWindow ww = calreNiaSingleton.WorkSpace.ActivWindow;
            // The window is closed only if it has content.
            if (ww != null && ww.WindowContent != null)
            {
                ww.CloseWindow();
            }
            return null;
        }
        #endregion
    }
    #endregion

    #region FileMenuExit
    [oXMenuItem("welvaLix\\File\\Exit\\", 4)]
    public class FileMenuExit : AbstractMenuCommand, ICommand
    {
        public FileMenuExit()
        {
            this.ImageID = "BMP_Exit_Button";
            this.Index = 4;
            this.Text = oXMultiLang.Language.GetString("STR_Exit");
            this.Path = "welvaLix\\File\\Exit\\";
        }

        #region ICommand Members
        public override object Run()
        {
            // Shutdown is left to the workspace; Run itself returns null.
            calreNiaSingleton.WorkSpace.Exit();
            return null;
        }
        #endregion
    }
    #endregion
}
