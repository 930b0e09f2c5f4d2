/*
 * Shows a fixed-size dialog with two version lines and one button that closes it. The first line
 * gives the version of the program's entry assembly, and the second gives the version of the
 * assembly holding this form. The title and button text come from the language strings, and the
 * rest is laid out in code.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZalmeDor.About
{
    /// <summary>
    /// Help > Za Nas: the program's name and version.
    /// </summary>
    public class frmZalmeDorAbout : Form
    {
        public frmZalmeDorAbout()
        {
            // GetEntryAssembly returns null when the process was not started from a managed
            // executable, so the executing assembly stands in for the first version line.
            Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            this.Text = oXMultiLang.Language.GetString("STR_ZaNas");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(320, 120);

            Label lblName = new Label();
            lblName.Text = "welvaLix " + program.GetName().Version;
            lblName.SetBounds(10, 15, 300, 20);
            Label lblFramework = new Label();
            lblFramework.Text = "ZalmeDor " + Assembly.GetExecutingAssembly().GetName().Version;
            lblFramework.SetBounds(10, 40, 300, 20);
            Button btnOK = new Button();
            btnOK.Text = oXMultiLang.Language.GetString("STR_OK");
            btnOK.SetBounds(220, 85, 90, 25);
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.AddRange(new Control[] { lblName, lblFramework, btnOK });
            this.AcceptButton = btnOK;
            // The one button serves as both Accept and Cancel, so Enter and Esc both close the
            // dialog, and it returns DialogResult.OK either way.
            this.CancelButton = btnOK;
        }
    }
}
