/*
 * Sets up the main form, hands it to calreNiaLayout, and forwards views, pads, dialogs and the
 * active window to that layout. It also keeps its own lists of the views and pads it has shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// The main window: the menu bar over calreNiaLayout, which shows the pads and the views.
    /// </summary>
    public class frmWorkspace : Form, IWorkspace
    {
        private calreNiaLayout m_Layout;
        private List<IPadContent> m_Pads = new List<IPadContent>();
        private List<IWindowContent> m_Views = new List<IWindowContent>();

        public frmWorkspace(MenuStrip menu)
        {
            this.Text = "welvaLix";
            this.Size = new Size(1024, 720);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = Properties.Resources.factoryico;

            m_Layout = new calreNiaLayout();
            m_Layout.Attach(this);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
        }

        public IWorkspaceWindow ActivWindow
        {
            get { return m_Layout.ActivWindow; }
        }

        public IEnumerable<IWindowContent> Views
        {
            get { return m_Views; }
        }

        public IEnumerable<IPadContent> Pads
        {
            get { return m_Pads; }
        }

        public IWorkspaceWindow ShowView(IWindowContent content)
        {
            // The view is listed before the layout shows it; List.Add keeps duplicates, so showing
            // the same content twice lists it twice.
            m_Views.Add(content);
            return m_Layout.ShowView(content);
        }

        public void CloseView(IWindowContent content)
        {
            // Only drops the content from the Views list; removing a content that is absent does
            // nothing.
            m_Views.Remove(content);
        }

        public void ShowPad(IPadContent pad)
        {
            m_Pads.Add(pad);
            m_Layout.ShowPad(pad);
        }

        public IWorkspaceDialog CreateDialog(IDialogContent content)
        {
            return m_Layout.CreateDialog(content);
        }

        public Form MainForm
        {
            get { return this; }
        }

        public void Exit()
        {
            // Closing this form ends the Application.Run loop that Program starts with it.
            this.Close();
        }
    }
}
