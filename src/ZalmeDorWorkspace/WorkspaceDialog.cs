using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// A modal dialog around an IDialogContent with OK and Close buttons. WorkspaceDialogClosing
    /// is raised once for every way of closing, and a handler may cancel it; the result is OK
    /// only for OK.
    /// </summary>
    public class WorkspaceDialog : Form, IWorkspaceDialog
    {
        private IDialogContent m_Content;
        private WorkspaceDialogButtons m_Button = WorkspaceDialogButtons.Close;
        private bool m_Closing;
        private bool m_Deciding;

        public event WorkspaceDialogEventHandler WorkspaceDialogClosing;

        public WorkspaceDialog(IDialogContent content)
        {
            m_Content = content;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            Button btnOK = new Button();
            btnOK.Text = oXMultiLang.Language.GetString("STR_OK");
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Click += delegate { PreformClick(WorkspaceDialogButtons.OK); };
            Button btnClose = new Button();
            btnClose.Text = oXMultiLang.Language.GetString("STR_Close");
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.Click += delegate { PreformClick(WorkspaceDialogButtons.Close); };

            Size size = content.DialogSize;
            this.ClientSize = new Size(Math.Max(size.Width, 200), size.Height + buttons.Height);
            buttons.Width = this.ClientSize.Width;
            btnClose.SetBounds(this.ClientSize.Width - 90, 6, 80, 24);
            btnOK.SetBounds(this.ClientSize.Width - 175, 6, 80, 24);
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnClose);

            content.Control.Dock = DockStyle.Fill;
            this.Controls.Add(content.Control);
            this.Controls.Add(buttons);
            this.Text = content.Control.Text;
            content.WorkspaceDialog = this;
        }

        /// <summary>
        /// Shown modally over the top-level form of the given window.
        /// </summary>
        public DialogResult ShowWorkspaceDialog(IWin32Window parent)
        {
            Control owner = parent as Control;
            if (owner != null && owner.TopLevelControl != null)
                parent = owner.TopLevelControl;
            this.ShowDialog(parent);
            return m_Button == WorkspaceDialogButtons.OK ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Closes with the button; while the dialog is closing, a further click does nothing.
        /// </summary>
        public void PreformClick(WorkspaceDialogButtons button)
        {
            if (m_Closing)
                return;
            m_Button = button;
            this.Close();
        }

        /// <summary>
        /// A close asked for again while the handlers decide is refused; the first one goes on
        /// unless a handler cancels it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (m_Deciding)
            {
                e.Cancel = true;
                return;
            }
            if (m_Closing)
                return;
            m_Closing = true;
            m_Deciding = true;
            WorkspaceDialogEventArgs args = new WorkspaceDialogEventArgs(m_Button);
            if (WorkspaceDialogClosing != null)
                WorkspaceDialogClosing(this, args);
            m_Deciding = false;
            if (args.Cancel)
            {
                e.Cancel = true;
                m_Closing = false;
                m_Button = WorkspaceDialogButtons.Close;
            }
        }

        /// <summary>
        /// The content goes with the dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Content != null)
            {
                IDialogContent content = m_Content;
                m_Content = null;
                content.WorkspaceDialog = null;
                content.Control.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
