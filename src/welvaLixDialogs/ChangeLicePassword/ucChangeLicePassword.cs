/*
 * Hosts the two password boxes inside a WorkspaceDialog, which hands itself over through
 * WorkspaceDialog. That setter hooks the closing handler, which checks the entries on OK before
 * the close may go on.
 */
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.oXMultiLang;
using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace welvaLix.Dialogs.ChangeLicePassword
{
    /// <summary>
    /// The new password typed twice; closing with OK stores it through IDBLice when both entries
    /// agree, and otherwise shows why and changes nothing.
    /// </summary>
    public partial class ucChangeLicePassword : UserControl, IDialogContent, IChangeLicePassword
    {
        private CLice m_Lice;
        private IWorkspaceDialog m_Dialog;

        /// <summary>
        /// With no person given, the logged-in person's password is changed.
        /// </summary>
        public ucChangeLicePassword(CLice lice)
        {
            InitializeComponent();
            // The title set next becomes the dialog's caption, since WorkspaceDialog copies the
            // control's Text when it is built.
            m_Lice = lice ?? oXGlobal.Lice;
            Text = Language.GetString("STR_ChangeLicePassword");
        }

        public CLice Lice
        {
            get { return m_Lice; }
        }

        #region IDialogContent Members

        public Control Control
        {
            get { return this; }
        }

        public IWorkspaceDialog WorkspaceDialog
        {
            get { return m_Dialog; }
            set
            {
                // The old dialog is unhooked first, so setting the same dialog twice leaves one
                // handler, and the null set on dispose unhooks it.
                if (m_Dialog != null)
                    m_Dialog.WorkspaceDialogClosing -= new WorkspaceDialogEventHandler(m_Dialog_WorkspaceDialogClosing);
                m_Dialog = value;
                if (m_Dialog != null)
                    m_Dialog.WorkspaceDialogClosing += new WorkspaceDialogEventHandler(m_Dialog_WorkspaceDialogClosing);
            }
        }

        public Size DialogSize
        {
            // The designed 340 by 78 size; WorkspaceDialog makes its client area 340 wide and 78 +
            // 36 = 114 high.
            get { return Size; }
        }

        #endregion

        private void m_Dialog_WorkspaceDialogClosing(object sender, WorkspaceDialogEventArgs e)
        {
            if (e.Button != WorkspaceDialogButtons.OK)
                return;

            if (txtNovaLozinka.Text.Length == 0 || txtNovaLozinka.Text != txtPotvrdaLozinka.Text)
            {
                MessageBox.Show(this, Language.GetString("STR_Password_NotEqual"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling keeps the dialog open and resets its remembered button to Close.
                e.Cancel = true;
                return;
            }

            // The store is written first, so if this call throws, the object's password is left
            // unchanged.
            oXDBProviderManager.DBProviders.GetProvider<IDBLice>().ChangePassword(m_Lice.Lice, txtNovaLozinka.Text);
            m_Lice.Password = txtNovaLozinka.Text;
        }
    }
}
