/*
 * Collects a user name and password and passes them to LoginUser.ImpersonateUser when OK is
 * clicked. On success it shows a message and sets DialogResult to OK, which closes the dialog. On
 * failure it shows a message and stays open so the user can try again. Cancel and Esc close the
 * dialog without trying to sign in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.Impersonate
{
    /// <summary>
    /// "Run as": signs in another user of this machine and remembers the user for the next start.
    /// </summary>
    public class FrmImpersonateUser : Form
    {
        private Label lblUser = new Label();
        private Label lblPassword = new Label();
        private TextBox txtUser = new TextBox();
        private TextBox txtPassword = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FrmImpersonateUser()
        {
            this.Text = oXMultiLang.Language.GetString("STR_RunAs");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(300, 110);

            lblUser.Text = oXMultiLang.Language.GetString("STR_Korisnik");
            lblUser.SetBounds(10, 12, 90, 20);
            txtUser.SetBounds(105, 10, 185, 20);
            lblPassword.Text = oXMultiLang.Language.GetString("STR_Lozinka");
            lblPassword.SetBounds(10, 42, 90, 20);
            txtPassword.SetBounds(105, 40, 185, 20);
            // The password is masked with the system password character while it is typed.
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Text = oXMultiLang.Language.GetString("STR_OK");
            btnOK.SetBounds(105, 75, 90, 25);
            // OK has no DialogResult of its own, so clicking it does not close the form; the
            // handler decides whether to close.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = oXMultiLang.Language.GetString("STR_Izlez");
            btnCancel.SetBounds(200, 75, 90, 25);
            // The Cancel result closes the modal dialog without running any handler.
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblUser, txtUser, lblPassword, txtPassword, btnOK, btnCancel });
            // With AcceptButton set, Enter clicks OK and runs the same sign-in attempt.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (LoginUser.ImpersonateUser(txtUser.Text, txtPassword.Text))
            {
                MessageBox.Show("Програмата работи како корисникот " + txtUser.Text + ".");
                // On a form shown with ShowDialog, setting DialogResult closes it and returns OK
                // to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult is left unset, so the dialog stays open with both fields still
                // filled in.
                MessageBox.Show("Најавата на корисникот " + txtUser.Text + " не успеа.");
            }
        }
    }
}
