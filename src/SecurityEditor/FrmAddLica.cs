/*
 * Lists, in a read-only grid, the persons who are not yet members of one group. Clicking a
 * person's "Selected" cell toggles that person's Selected flag. Save collects every ticked person
 * and adds them to the group with a single call to the security provider.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Security;
using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace SecurityEditor
{
    /// <summary>
    /// The persons not yet in the group, each with a check box; Save adds the ticked ones to the
    /// group in one go.
    /// </summary>
    public class FrmAddLica : Form
    {
        private Guid m_GrupaID;
        /// <summary>
        /// Holds the CLice objects bound to the grid. Their Selected flags are the only state Save
        /// reads.
        /// </summary>
        private LicaBindingSource m_LicaBindingSource;

        private ZalmeDor.DataBinding.oXDataGrid oxdgLica;
        private System.Windows.Forms.Panel pnlCommands;
        private ZalmeDor.Controls.ucCommndButtons m_Commands;

        public FrmAddLica(Guid grupaID)
        {
            InitializeComponent();
            m_GrupaID = grupaID;

            IDBSecurityProvider provider =
                    (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
            m_LicaBindingSource = new LicaBindingSource();
            // The provider returns only the persons outside this group, so a person can never be
            // offered twice.
            m_LicaBindingSource.Bind(provider.GetLicaNotInGrupup(grupaID), false);
            oxdgLica.BindCollumnAttributeType = typeof(SecurityEditorEditCollumn);
            oxdgLica.DataSource = m_LicaBindingSource;
        }

        /// <summary>
        /// A click on the check box ticks or clears the person; the grid itself is read-only.
        /// </summary>
        private void oxdgLica_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex or ColumnIndex of -1 means a header was clicked, and those clicks are
            // ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && oxdgLica.Columns[e.ColumnIndex].Name == "Selected")
            {
                CLice lice = (CLice)oxdgLica.Rows[e.RowIndex].DataBoundItem;
                lice.Selected = !lice.Selected;
                // The flag was changed on the bound object, not through the read-only grid, so the
                // row is refreshed to show the new check state.
                m_LicaBindingSource.ResetItem(e.RowIndex);
            }
        }

        private void m_Commands_SaveButtonClick(object sender, EventArgs e)
        {
            try
            {
                List<CLice> lica = new List<CLice>();
                // Every bound person is visited, not only the visible or selected rows.
                foreach (CLice lice in m_LicaBindingSource)
                {
                    if (lice.Selected)
                    {
                        lica.Add(lice);
                    }
                }
                IDBSecurityProvider provider =
                        (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                // When nothing is ticked, the list passed here is empty.
                provider.AddLicaInGroup(lica, m_GrupaID);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult is left unset, so the dialog stays open and the user can retry or
                // cancel.
                MessageBox.Show(ex.ToString());
            }
        }

        private void m_Commands_CancleButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.oxdgLica = new ZalmeDor.DataBinding.oXDataGrid();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.m_Commands = new ZalmeDor.Controls.ucCommndButtons();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).BeginInit();
            this.pnlCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // oxdgLica
            // 
            this.oxdgLica.AllowUserToAddRows = false;
            this.oxdgLica.AllowUserToDeleteRows = false;
            this.oxdgLica.AllowUserToResizeRows = false;
            this.oxdgLica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxdgLica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgLica.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oxdgLica.iEditNavigate = null;
            this.oxdgLica.Location = new System.Drawing.Point(0, 0);
            this.oxdgLica.MultiSelect = false;
            this.oxdgLica.Name = "oxdgLica";
            this.oxdgLica.ReadOnly = true;
            this.oxdgLica.RowHeadersVisible = false;
            this.oxdgLica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgLica.Size = new System.Drawing.Size(384, 266);
            this.oxdgLica.TabIndex = 0;
            this.oxdgLica.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.oxdgLica_CellClick);
            // 
            // pnlCommands
            // 
            this.pnlCommands.Controls.Add(this.m_Commands);
            this.pnlCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommands.Location = new System.Drawing.Point(0, 266);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(384, 35);
            this.pnlCommands.TabIndex = 1;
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
            this.m_Commands.Location = new System.Drawing.Point(244, 0);
            this.m_Commands.Name = "m_Commands";
            this.m_Commands.Size = new System.Drawing.Size(140, 35);
            this.m_Commands.TabIndex = 0;
            this.m_Commands.SaveButtonClick += new System.EventHandler(this.m_Commands_SaveButtonClick);
            this.m_Commands.CancleButtonClick += new System.EventHandler(this.m_Commands_CancleButtonClick);
            // 
            // FrmAddLica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 301);
            this.Controls.Add(this.oxdgLica);
            this.Controls.Add(this.pnlCommands);
            this.MinimizeBox = false;
            this.Name = "FrmAddLica";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Додај лица во групата";
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).EndInit();
            this.pnlCommands.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
