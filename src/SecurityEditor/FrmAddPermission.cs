/*
 * Offers the registered permissions (oXSecurity.Permissions) whose PermissionPath the group does
 * not already hold. They are sorted and bound to a read-only grid that allows selecting several
 * rows. Save sends the paths of the selected rows to the security provider in one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Security;
using welvaLix.DatabaseProviders;

namespace SecurityEditor
{
    /// <summary>
    /// The registered permissions whose paths the group does not hold yet; Save adds the selected
    /// rows to the group in one go.
    /// </summary>
    public class FrmAddPermission : Form
    {
        private Guid m_GrupaID;
        private PermissionBindingSource m_PermissionBindingSource;

        private ZalmeDor.DataBinding.oXDataGrid oxdgPermissions;
        private System.Windows.Forms.Panel pnlCommands;
        private ZalmeDor.Controls.ucCommndButtons m_Commands;

        public FrmAddPermission(Guid grupaID)
        {
            InitializeComponent();
            m_GrupaID = grupaID;

            IDBSecurityProvider provider =
                    (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
            // These are the paths the group already holds. Any permission whose PermissionPath
            // appears here is left out of the list.
            List<string> paths = provider.GetGroupPermissionPaths(grupaID);
            List<CPermission> permissions = new List<CPermission>();
            foreach (CPermission p in oXSecurity.Permissions)
            {
                if (!paths.Contains(p.PermissionPath))
                {
                    permissions.Add(p);
                }
            }
            // Sorting uses CPermission's own ordering.
            permissions.Sort();
            m_PermissionBindingSource = new PermissionBindingSource();
            m_PermissionBindingSource.Bind(permissions, false);
            oxdgPermissions.BindCollumnAttributeType = typeof(SecurityEditorCollumn);
            oxdgPermissions.DataSource = m_PermissionBindingSource;
        }

        private void m_Commands_SaveButtonClick(object sender, EventArgs e)
        {
            try
            {
                List<string> paths = new List<string>();
                // The designer sets MultiSelect to true, so several rows can be selected.
                // SelectedRows follows the selection, not the display order, and when no row is
                // selected the list sent is empty.
                foreach (DataGridViewRow row in oxdgPermissions.SelectedRows)
                {
                    paths.Add(((CPermission)row.DataBoundItem).PermissionPath);
                }
                IDBSecurityProvider provider =
                        (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                provider.AddPermissionPathToGroup(paths, m_GrupaID);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The dialog stays open after an error because DialogResult is not set.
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
            this.oxdgPermissions = new ZalmeDor.DataBinding.oXDataGrid();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.m_Commands = new ZalmeDor.Controls.ucCommndButtons();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).BeginInit();
            this.pnlCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // oxdgPermissions
            // 
            this.oxdgPermissions.AllowUserToAddRows = false;
            this.oxdgPermissions.AllowUserToDeleteRows = false;
            this.oxdgPermissions.AllowUserToResizeRows = false;
            this.oxdgPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxdgPermissions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgPermissions.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oxdgPermissions.iEditNavigate = null;
            this.oxdgPermissions.Location = new System.Drawing.Point(0, 0);
            this.oxdgPermissions.MultiSelect = true;
            this.oxdgPermissions.Name = "oxdgPermissions";
            this.oxdgPermissions.ReadOnly = true;
            this.oxdgPermissions.RowHeadersVisible = false;
            this.oxdgPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgPermissions.Size = new System.Drawing.Size(640, 366);
            this.oxdgPermissions.TabIndex = 0;
            // 
            // pnlCommands
            // 
            this.pnlCommands.Controls.Add(this.m_Commands);
            this.pnlCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommands.Location = new System.Drawing.Point(0, 366);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(640, 35);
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
            this.m_Commands.Location = new System.Drawing.Point(500, 0);
            this.m_Commands.Name = "m_Commands";
            this.m_Commands.Size = new System.Drawing.Size(140, 35);
            this.m_Commands.TabIndex = 0;
            this.m_Commands.SaveButtonClick += new System.EventHandler(this.m_Commands_SaveButtonClick);
            this.m_Commands.CancleButtonClick += new System.EventHandler(this.m_Commands_CancleButtonClick);
            // 
            // FrmAddPermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 401);
            this.Controls.Add(this.oxdgPermissions);
            this.Controls.Add(this.pnlCommands);
            this.MinimizeBox = false;
            this.Name = "FrmAddPermission";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Додај права на групата";
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).EndInit();
            this.pnlCommands.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
