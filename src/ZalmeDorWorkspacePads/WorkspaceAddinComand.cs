/*
 * Command that opens or focuses the window for a workspace addin supplied as its Owner. It asks
 * the addin for its window content type. If a view of exactly that type is already open, its
 * window is selected; otherwise the content is created, shown as a view, linked to its window, and
 * the window is titled from the addin's text key. The result is the content, or null when Owner is
 * not an addin.
 */
using System;
using System.Text;


using ZalmeDor.GUI;
using ZalmeDor.Commands;

namespace ZalmeDor.Workspace.Pads
{
    #region class WorkspaceAddinComand
    public class WorkspaceAddinComand : AbstractCommand, ICommand
    {
        #region Constructor
        public WorkspaceAddinComand()
        {}
        #endregion

        #region ICommand Members
        public override object Run()
        {
            if (this.Owner is IWorkSpaceAddin)
            { 
                IWorkSpaceAddin workspaceAddin = this.Owner as IWorkSpaceAddin;

                IWindowContent win = null;
                Type t_winContent = workspaceAddin.GetGetWindowContentType();

                foreach (IWindowContent wc in calreNiaSingleton.WorkSpace.Views)
                {
                    // Exact type equality is used, so a view whose type is a subclass of the
                    // requested type does not match.
                    if (wc.GetType().Equals(t_winContent))
                    {
                        //odbraniot winContent veke postoi, pa samo se selektira!
                        win = wc;
                        break;
                    }
                }

                if (win != null)
                {
                    win.WorkspaceWindow.SelectWindow();
                }
                else 
                { 
                    //vo slucaj da ne postoi winContent od odbraniot tip, toj se kreira i se otvara
                    win = workspaceAddin.GetWindowContent();

                    IWorkspaceWindow window = calreNiaSingleton.WorkSpace.ShowView(win);
                    win.WorkspaceWindow = window;
                    window.Title = oXMultiLang.Language.GetString(workspaceAddin.STR_ID);
                }
                return win;
            }
            return null;
        }
        #endregion
    }
    #endregion
}
