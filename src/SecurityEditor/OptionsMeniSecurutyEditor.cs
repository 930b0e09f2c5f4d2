/*
 * Menu command that opens the security editor view. Run looks up the config pad registered under
 * the SecurityEditor options path, and if a workspace view of that pad's content type is already
 * open it brings it forward. Otherwise it creates the content, shows it in the workspace, links
 * the returned window back to the content and sets its localized title. It returns the content, or
 * null when no pad is found.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Commands;
using ZalmeDor.GUI;

namespace SecurityEditor
{
    // OptionsPad
    [oXMenuItemAttribute("welvaLix\\Options\\SecurutyEditor\\", 1)]
    public class OptionsMeniSecurutyEditor : AbstractMenuCommand
    {
        // Construktor
        public OptionsMeniSecurutyEditor()
        {
            Index = 0;
            this.Text = oXMultiLang.Language.GetString("STR_SecurityEditor");
            this.Path = "welvaLix\\Options\\SecurutyEditor\\";
            // The menu path keeps the "Securuty" spelling used in the attribute, while the
            // permission path matches the path WorkspaceAddin registers and Run searches for.
            this.PermissionPath = "welvaLix\\Options\\SecurityEditor\\";
            this.ImageID = "";
        }
        //父菜单展开时执行, 可用于动态显示和隐藏菜单
        public override void OnParentPopup()
        { }
        // 执行操作
        public override object Run()
        {
            IWorkSpaceAddin AddinToOpen = null;

            //设置项
            AddinToOpen = calreNiaAddins.Addins.FindConfigPadByPath("welvaLix\\Options\\SecurityEditor\\");

            if (AddinToOpen != null)
            {
                Owner = AddinToOpen;
                if (this.Owner is IWorkSpaceAddin)
                {
                    IWorkSpaceAddin wAddin = this.Owner as IWorkSpaceAddin;
                    IWindowContent IWinCont = null;
                    Type wType = wAddin.GetGetWindowContentType();
                    foreach (IWindowContent W in calreNiaSingleton.WorkSpace.Views)
                    {
                        // The type match is exact, so an open view of a subclass does not count as
                        // already open.
                        if (W.GetType().Equals(wType))
                        {
                            IWinCont = W;
                            break;
                        }
                    }
                    if (IWinCont != null)
                    {
                        IWinCont.WorkspaceWindow.SelectWindow();
                    }
                    else
                    {
                        IWinCont = wAddin.GetWindowContent();
                        IWorkspaceWindow WinWrk = calreNiaSingleton.WorkSpace.ShowView(IWinCont);
                        IWinCont.WorkspaceWindow = WinWrk;
                        WinWrk.Title = oXMultiLang.Language.GetString(wAddin.STR_ID);
                    }
                    return IWinCont;
                }
                return null;
            }
            return null;
        }
    }
}
