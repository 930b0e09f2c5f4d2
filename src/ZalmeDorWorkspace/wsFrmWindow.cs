using System;
using System.Windows.Forms;
using calreNia.TabControl;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// The form that hosts one view, on a tab page or as a window of its own. Its title is the
    /// form's text. Closing it, by CloseWindow or by the window frame, raises WindowClosed, and
    /// the layout then closes and disposes it.
    /// </summary>
    public class wsFrmWindow : Form, ZalmeDor.GUI.IWorkspaceWindow
    {
        private ZalmeDor.GUI.IWindowContent m_WindowContent;
        private oXTabControl m_TabControl;
        private WindowTabPage m_TabPage;

        public event EventHandler WindowClosed;

        public wsFrmWindow(ZalmeDor.GUI.IWindowContent content)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            WindowContent = content;
        }

        /// <summary>
        /// Setting null detaches the content's control, so it outlives the form.
        /// </summary>
        public ZalmeDor.GUI.IWindowContent WindowContent
        {
            get { return m_WindowContent; }
            set
            {
                if (m_WindowContent != null)
                    this.Controls.Remove(m_WindowContent.Control);
                m_WindowContent = value;
                if (m_WindowContent != null)
                {
                    m_WindowContent.Control.Dock = DockStyle.Fill;
                    this.Controls.Add(m_WindowContent.Control);
                }
            }
        }

        public oXTabControl TabControl
        {
            set { m_TabControl = value; }
        }

        public WindowTabPage TabPage
        {
            get { return m_TabPage; }
            set { m_TabPage = value; }
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// A tab window selects its own page first; the layout then removes that page.
        /// </summary>
        public void CloseWindow()
        {
            if (m_TabControl != null && m_TabPage != null && m_TabControl.TabPages.Contains(m_TabPage))
                m_TabControl.SelectedTab = m_TabPage;
            if (WindowClosed != null)
                WindowClosed(this, EventArgs.Empty);
        }

        public void SelectWindow()
        {
            if (m_TabControl != null && m_TabPage != null && m_TabControl.TabPages.Contains(m_TabPage))
                m_TabControl.SelectedTab = m_TabPage;
            else
                this.Activate();
        }

        /// <summary>
        /// A window closed by its frame still holds its content: the close is turned into
        /// WindowClosed so that the content is closed in the workspace too.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_WindowContent != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                CloseWindow();
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
