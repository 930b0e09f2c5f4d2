/*
 * Code-behind for the feedback form. The constructor replaces the designer captions with
 * translated strings. The Send button passes the typed sender, subject and body to EMail.SendMail,
 * addressed to the fixed feedback mailbox. The returned text is always shown, and the fields are
 * cleared only when EMail.IsSendOK says that call succeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using oXMultiLang;

namespace ZalmeDor.SendMail
{
    public partial class FrmSendMail : Form
    {

        public FrmSendMail()
        {
            InitializeComponent();
            txtForm.Focus();

            
            // Runs after InitializeComponent, because the controls must exist before their text
            // can be set.
            LoadControlLanguage();
        }

        private void LoadControlLanguage()
        {
            this.Text = oXMultiLang.Language.GetString("STR_Zabeleski_Komentari");
            btnSend.Text = oXMultiLang.Language.GetString("STR_Isparti");
            btnCancel.Text = oXMultiLang.Language.GetString("STR_Izlez");
            grpBoxMail.Text = oXMultiLang.Language.GetString("STR_Zabeleski_Komentari");
            labelOpis.Text = oXMultiLang.Language.GetString("STR_Zabeleski_Opis");
            lblZa.Text = oXMultiLang.Language.GetString("STR_Za");
            lblOd.Text = oXMultiLang.Language.GetString("STR_Od");
            lblNaslov.Text = oXMultiLang.Language.GetString("STR_Naslov");
            lblPoraka.Text = oXMultiLang.Language.GetString("STR_Poraka");
        }

        private Color m_Color1 = Color.SteelBlue;
        private Color m_Color2 = Color.FromArgb(215, 215, 215);
        

        private void btnSend_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The From box only becomes part of the body, and the Reciver box text is not
                // used; the recipient is fixed here.
                string result = EMail.SendMail("komentari_zabeleski@feedback.example", txtForm.Text, txtSubject.Text, txtBody.Text);
                MessageBox.Show(result);
                // IsSendOK is a shared static flag that this SendMail call has just set, so it is
                // read immediately after the call.
                if (EMail.IsSendOK)
                {
                    txtForm.Text = string.Empty;
                    txtSubject.Text = string.Empty;
                    txtBody.Text = string.Empty;
                    txtForm.Focus();
                }   
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This is in finally so the wait cursor is cleared even after an exception.
                this.Cursor = Cursors.Default;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Closes the form, which also disposes it because EMail.SendMail opens it with Show.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
