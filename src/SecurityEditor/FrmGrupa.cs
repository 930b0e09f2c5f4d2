/*
 * A dialog for editing a security group's name and description, copied to and from the CCategory
 * it is given.
 */
using System;
using System.Windows.Forms;
using welvaLix.Data;

namespace SecurityEditor
{
    /// <summary>
    /// Name and description of a security group. Save writes them into the group and closes with
    /// OK, Cancel closes with Cancel; a group needs a name, so an empty name keeps the dialog open.
    /// </summary>
    public class FrmGrupa : Form
    {
        private CCategory m_Grupa;

        private ZalmeDor.Controls.oXMultilangLabel lblIme;
        private System.Windows.Forms.TextBox txtIme;
        private ZalmeDor.Controls.oXMultilangLabel lblOpis;
        private System.Windows.Forms.TextBox txtOpis;
        private System.Windows.Forms.Panel pnlCommands;
        private ZalmeDor.Controls.ucCommndButtons m_Commands;

        public FrmGrupa(CCategory grupa)
        {
            InitializeComponent();
            // The same object is kept. It is changed only on a successful Save, so Cancel leaves
            // it as it was.
            m_Grupa = grupa;
            txtIme.Text = grupa.Name;
            txtOpis.Text = grupa.Description;
        }

        private void m_Commands_SaveButtonClick(object sender, EventArgs e)
        {
            // Whitespace counts as empty: "   " trims to length 0 and keeps the dialog open, while
            // "  Admin " is stored as "Admin".
            if (txtIme.Text.Trim().Length == 0)
            {
                txtIme.Focus();
                return;
            }
            m_Grupa.Name = txtIme.Text.Trim();
            // Unlike the name, the description is stored untrimmed, and an empty description is
            // allowed.
            m_Grupa.Description = txtOpis.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void m_Commands_CancleButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblIme = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtIme = new System.Windows.Forms.TextBox();
            this.lblOpis = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.m_Commands = new ZalmeDor.Controls.ucCommndButtons();
            this.pnlCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIme
            // 
            this.lblIme.Location = new System.Drawing.Point(12, 15);
            this.lblIme.Name = "lblIme";
            this.lblIme.Size = new System.Drawing.Size(80, 20);
            this.lblIme.STR_ID = "";
            this.lblIme.TabIndex = 0;
            this.lblIme.Text = "Име";
            // 
            // txtIme
            // 
            this.txtIme.Location = new System.Drawing.Point(95, 12);
            this.txtIme.MaxLength = 100;
            this.txtIme.Name = "txtIme";
            this.txtIme.Size = new System.Drawing.Size(280, 20);
            this.txtIme.TabIndex = 1;
            // 
            // lblOpis
            // 
            this.lblOpis.Location = new System.Drawing.Point(12, 43);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(80, 20);
            this.lblOpis.STR_ID = "";
            this.lblOpis.TabIndex = 2;
            this.lblOpis.Text = "Опис";
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(95, 40);
            this.txtOpis.MaxLength = 255;
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(280, 60);
            this.txtOpis.TabIndex = 3;
            // 
            // pnlCommands
            // 
            this.pnlCommands.Controls.Add(this.m_Commands);
            this.pnlCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommands.Location = new System.Drawing.Point(0, 112);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(387, 35);
            this.pnlCommands.TabIndex = 4;
            // 
            // m_Commands
            // 
            this.m_Commands.AllowCancel = true;
            this.m_Commands.AllowDelete = false;
            this.m_Commands.AllowEdit = false;
            this.m_Commands.AllowNew = false;
            this.m_Commands.AllowPrint = false;
            this.m_Commands.AllowPrintPreview = false;
            this.m_Commands.AllowSave = true;
            this.m_Commands.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_Commands.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_Commands.Location = new System.Drawing.Point(247, 0);
            this.m_Commands.Name = "m_Commands";
            this.m_Commands.Size = new System.Drawing.Size(140, 35);
            this.m_Commands.TabIndex = 0;
            this.m_Commands.SaveButtonClick += new System.EventHandler(this.m_Commands_SaveButtonClick);
            this.m_Commands.CancleButtonClick += new System.EventHandler(this.m_Commands_CancleButtonClick);
            // 
            // FrmGrupa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 147);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.txtIme);
            this.Controls.Add(this.lblIme);
            this.Controls.Add(this.pnlCommands);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGrupa";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Група";
            this.pnlCommands.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
