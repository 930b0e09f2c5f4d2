/*
 * Shows a group tree beside two read-only grids, one for the permissions and one for the Lica
 * entries assigned to the selected group. The tree's CategoryChanged event drives
 * OnCategoryChanged, which clears both binding sources and refills them from the
 * IDBSecurityProvider. All four add and delete handlers call OnCategoryChanged again afterwards,
 * so the grids are rebuilt from the provider instead of being edited in place. The command buttons
 * for both grids start disabled and are turned on only while a real group is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.DataBinding;
using ZalmeDor.Security;
using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace SecurityEditor
{
    public class ucSecurityEditor : ZalmeDor.GUI.BaseWindowContent
    {
        #region Private vars
        /// <summary>
        /// These three are created in code, not by the designer: the tree in InitializeGUI and both
        /// binding sources in InitializeDataBinding. They are null until the constructor finishes.
        /// </summary>
        private GrupiTree         m_GrupiTree;
        private PermissionBindingSource m_PermissionBindingSource;
        private LicaBindingSource m_LicaBindingSource;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlRight;
        private ZalmeDor.Controls.oXMultilangGroupControl groupKategorii;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.Panel panel1;
        private ZalmeDor.Controls.ucCommndButtons m_CategoryCommands;
        private System.Windows.Forms.Panel pnlLica;
        private ZalmeDor.Controls.oXMultilangGroupControl groupLica;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private ZalmeDor.Controls.ucCommndButtons m_CommandsLica;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlPermissions;
        private ZalmeDor.Controls.oXMultilangGroupControl groupPermissions;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private ZalmeDor.Controls.ucCommndButtons m_CommandPermissions;
        private ZalmeDor.DataBinding.oXDataGrid oxdgLica;
        private ZalmeDor.DataBinding.oXDataGrid oxdgPermissions;

        public ucSecurityEditor()
        {
            // InitializeComponent runs first because it creates pnlTree, m_CategoryCommands and
            // both grids, which InitializeGUI and InitializeDataBinding then use.
            InitializeComponent();

            // This runs before InitializeGUI and InitializeDataBinding, so the global permission
            // list is already ordered before anything reads it.
            oXSecurity.Sort();
            
            InitializeGUI();
            InitializeDataBinding();

        }//constructor

        private void InitializeGUI()
        {
            m_GrupiTree = new GrupiTree();
            m_GrupiTree.Dock = DockStyle.Fill;
            pnlTree.Controls.Add(m_GrupiTree);
            // pnlTree already holds panel1, docked Top. Docked controls are laid out from the back
            // of the z-order to the front, so moving the Fill-docked tree to the front lets panel1
            // take the top strip and the tree fill what is left.
            m_GrupiTree.BringToFront();

            // CommandButtons is assigned before Initialize so the tree can wire up its buttons
            // during initialisation.
            m_GrupiTree.CommandButtons = this.m_CategoryCommands;
            m_GrupiTree.Initialize();
        }//InitializeGUI

        private void InitializeDataBinding()
        {
            m_PermissionBindingSource = new PermissionBindingSource();
            m_LicaBindingSource       = new LicaBindingSource();
            // This replaces the oXDataGridCollumnAttribute type that InitializeComponent set, and
            // it is assigned before DataSource on each grid.
            oxdgLica.BindCollumnAttributeType        = typeof(SecurityEditorCollumn);
            oxdgLica.DataSource                      = m_LicaBindingSource;
            oxdgPermissions.BindCollumnAttributeType = typeof(SecurityEditorCollumn);
            oxdgPermissions.DataSource               = m_PermissionBindingSource;

            // The subscription is made only after both binding sources exist. OnCategoryChanged
            // clears them, so a CategoryChanged raised before this point would find them null.
            m_GrupiTree.CategoryChanged += new EventHandler(m_GrupiTree_CategoryChanged);
        }//InitializeDataBinding

        /// <summary>
        /// Forwards to OnCategoryChanged, which the command handlers also call directly after each
        /// change.
        /// </summary>
        void m_GrupiTree_CategoryChanged(object sender, EventArgs e)
        {
            this.OnCategoryChanged();
        }//m_GrupiTree_CategoryChanged

        /// <summary>
        /// Rebuilds both grids from scratch for the selected group. Both are cleared first, so an
        /// empty or root selection leaves them empty with the command buttons disabled. Any
        /// exception is shown to the user rather than thrown.
        /// </summary>
        private void OnCategoryChanged()
        {
            try
            {
                m_PermissionBindingSource.Clear();
                m_LicaBindingSource.Clear();
                // Guid.Empty means no group is selected, and MainParentID is the tree's root node.
                // Neither can hold permissions or people, so the buttons stay disabled for them.
                if (m_GrupiTree.SelectedCategoryID != Guid.Empty &&
                    m_GrupiTree.SelectedCategoryID != m_GrupiTree.MainParentID)
                {

                    // The provider is looked up again on every reload, as it is in both delete
                    // handlers, and is not kept in a field.
                    IDBSecurityProvider provider =
                            (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    List<string> paths = provider.GetGroupPermissionPaths(m_GrupiTree.SelectedCategoryID);
                    List<CPermission> permissions = new List<CPermission>();
                    // The provider returns only permission paths, so rows are built from the
                    // loaded oXSecurity.Permissions. A stored path with no matching loaded
                    // permission gets no row. Contains is a linear scan, so the cost is
                    // permissions times paths.
                    foreach (CPermission p in oXSecurity.Permissions)
                    {
                        if (paths.Contains(p.PermissionPath))
                        {
                            permissions.Add(p);
                        }
                    }
                    // This is sorted again after filtering because the filtered list is new; the
                    // constructor's oXSecurity.Sort() only orders the source collection.
                    permissions.Sort();
                    m_PermissionBindingSource.Bind(permissions, false);
                    // The Lica list is bound exactly as the provider returns it, with no filtering
                    // or sorting. Both Bind calls pass false.
                    m_LicaBindingSource.Bind(provider.GetLicaByGroup(m_GrupiTree.SelectedCategoryID), false);
                    // The buttons are enabled only after both Bind calls return. If either call
                    // throws, the catch runs and the buttons keep whatever state they had before.
                    m_CommandPermissions.Enabled = true;
                    m_CommandsLica.Enabled = true;
                }
                else
                {
                    m_CommandPermissions.Enabled = false;
                    m_CommandsLica.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }//OnCategoryChanged
        /// <summary>
        /// The dialog works on the group that is selected when it opens. Reloading afterwards also
        /// covers the case where the dialog was cancelled.
        /// </summary>
        private void m_CommandPermissions_NewButtonClick(object sender, EventArgs e)
        {
            FrmAddPermission frmAddPE = new FrmAddPermission(m_GrupiTree.SelectedCategoryID);
            frmAddPE.ShowDialog();
            // Dispose is called explicitly because a form shown with ShowDialog is not disposed
            // when it closes.
            frmAddPE.Dispose();

            OnCategoryChanged();
        }//m_CommandPermissions_NewButtonClick

        private void m_CommandsLica_NewButtonClick(object sender, EventArgs e)
        {
            // This follows the permission dialog's pattern. The selected group ID is passed in,
            // the form is disposed after ShowDialog returns, and the grids reload whether or not
            // anything was added.
            FrmAddLica frmAddLica = new FrmAddLica(m_GrupiTree.SelectedCategoryID);
            frmAddLica.ShowDialog();
            frmAddLica.Dispose();

            OnCategoryChanged();

        }//m_CommandsLica_NewButtonClick

        /// <summary>
        /// The removal is saved only when the user answers OK. The finally block reloads the grids
        /// whatever the outcome, including Cancel or a failure.
        /// </summary>
        private void m_CommandsLica_DeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = DialogResult.Cancel;
                string msg = oXMultiLang.Language.GetString("STR_Delete_CurentItem");
                res = MessageBox.Show(msg + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.OK)
                {
                    IDBSecurityProvider provider =
                            (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    // Current is the selected row of the people grid. MultiSelect is off, so at
                    // most one person is removed per confirmation.
                    provider.RemoveLiceFromGroupa(m_LicaBindingSource.Current, this.m_GrupiTree.SelectedCategoryID);
                    // The success box appears only if RemoveLiceFromGroupa returns normally. An
                    // exception skips it and goes straight to the catch.
                    MessageBox.Show(oXMultiLang.Language.GetString("STR_Uspesno_Brisenje"),
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                this.OnCategoryChanged();
            }
        }//m_CommandsLica_DeleteButtonClick

        private void m_CommandPermissions_DeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = DialogResult.Cancel;
                string msg = oXMultiLang.Language.GetString("STR_Delete_CurentItem");
                res = MessageBox.Show(msg + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.OK)
                {
                    IDBSecurityProvider provider =
                        (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    // Permissions are removed by path rather than by object, matching how
                    // OnCategoryChanged matches them against GetGroupPermissionPaths.
                    provider.RemovePermissionPathFromGroupa(m_PermissionBindingSource.Current.PermissionPath,
                                            m_GrupiTree.SelectedCategoryID);
                    // As in the Lica handler, success is reported only after
                    // RemovePermissionPathFromGroupa returns without throwing.
                    MessageBox.Show(oXMultiLang.Language.GetString("STR_Uspesno_Brisenje"),
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The reload runs even after an exception, so the grid always reflects what the
                // provider now returns for the group.
                this.OnCategoryChanged();
            }
        }//m_CommandPermissions_DeleteButtonClick

        #region Component Designer generated code
        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call (disposing true),
        /// not from a finalizer. The base class then releases the control in either case.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// pnlLeft holds the tree group docked Left, and splitter1 sits beside it. pnlRight fills
        /// the rest and stacks the permissions group (Top), splitter2 and the Lica group (Fill).
        /// pnlRight is added first, so it is frontmost and docked last, taking the remaining space.
        /// Layout is suspended and both grids are inside BeginInit until all properties are set.
        /// Both grids are read-only, allow single full-row selection only and use
        /// EditProgrammatically, so rows change only through their binding sources. Both right-hand
        /// button bars start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.groupKategorii = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_CategoryCommands = new ZalmeDor.Controls.ucCommndButtons();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLica = new System.Windows.Forms.Panel();
            this.groupLica = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.oxdgLica = new ZalmeDor.DataBinding.oXDataGrid();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_CommandsLica = new ZalmeDor.Controls.ucCommndButtons();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlPermissions = new System.Windows.Forms.Panel();
            this.groupPermissions = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.oxdgPermissions = new ZalmeDor.DataBinding.oXDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_CommandPermissions = new ZalmeDor.Controls.ucCommndButtons();
            this.pnlLeft.SuspendLayout();
            this.groupKategorii.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlLica.SuspendLayout();
            this.groupLica.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).BeginInit();
            this.panel5.SuspendLayout();
            this.pnlPermissions.SuspendLayout();
            this.groupPermissions.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.groupKategorii);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(5, 5);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(200, 466);
            this.pnlLeft.TabIndex = 0;
            // 
            // groupKategorii
            // 
            this.groupKategorii.Controls.Add(this.pnlTree);
            this.groupKategorii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupKategorii.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupKategorii.Location = new System.Drawing.Point(0, 0);
            this.groupKategorii.Name = "groupKategorii";
            this.groupKategorii.Size = new System.Drawing.Size(200, 466);
            this.groupKategorii.STR_ID = "";
            this.groupKategorii.STRING_ID = "";
            this.groupKategorii.TabIndex = 1;
            this.groupKategorii.TabStop = false;
            this.groupKategorii.Text = "Категории";
            this.groupKategorii.TextAlignment = System.Drawing.StringAlignment.Near;
            this.groupKategorii.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupKategorii.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.groupKategorii.TitleHeight = 25;
            // 
            // pnlTree
            // 
            this.pnlTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTree.Controls.Add(this.panel1);
            this.pnlTree.Location = new System.Drawing.Point(3, 25);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(194, 438);
            this.pnlTree.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_CategoryCommands);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 35);
            this.panel1.TabIndex = 1;
            // 
            // m_CategoryCommands
            // 
            this.m_CategoryCommands.AllowCancel = false;
            this.m_CategoryCommands.AllowDelete = false;
            this.m_CategoryCommands.AllowEdit = true;
            this.m_CategoryCommands.AllowNew = true;
            this.m_CategoryCommands.AllowPrint = false;
            this.m_CategoryCommands.AllowPrintPreview = false;
            this.m_CategoryCommands.AllowSave = false;
            this.m_CategoryCommands.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_CategoryCommands.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_CategoryCommands.Location = new System.Drawing.Point(0, 0);
            this.m_CategoryCommands.Name = "m_CategoryCommands";
            this.m_CategoryCommands.Size = new System.Drawing.Size(163, 35);
            this.m_CategoryCommands.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(205, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 466);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlLica);
            this.pnlRight.Controls.Add(this.splitter2);
            this.pnlRight.Controls.Add(this.pnlPermissions);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(208, 5);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(333, 466);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlLica
            // 
            this.pnlLica.Controls.Add(this.groupLica);
            this.pnlLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLica.Location = new System.Drawing.Point(0, 302);
            this.pnlLica.Name = "pnlLica";
            this.pnlLica.Size = new System.Drawing.Size(333, 164);
            this.pnlLica.TabIndex = 2;
            // 
            // groupLica
            // 
            this.groupLica.Controls.Add(this.panel4);
            this.groupLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLica.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupLica.Location = new System.Drawing.Point(0, 0);
            this.groupLica.Name = "groupLica";
            this.groupLica.Size = new System.Drawing.Size(333, 164);
            this.groupLica.STR_ID = "";
            this.groupLica.STRING_ID = "";
            this.groupLica.TabIndex = 2;
            this.groupLica.TabStop = false;
            this.groupLica.Text = "Лица";
            this.groupLica.TextAlignment = System.Drawing.StringAlignment.Near;
            this.groupLica.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupLica.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.groupLica.TitleHeight = 25;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.oxdgLica);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Location = new System.Drawing.Point(3, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(327, 136);
            this.panel4.TabIndex = 0;
            // 
            // oxdgLica
            // 
            this.oxdgLica.AllowUserToAddRows = false;
            this.oxdgLica.AllowUserToDeleteRows = false;
            this.oxdgLica.AllowUserToResizeRows = false;
            this.oxdgLica.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgLica.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oxdgLica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxdgLica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgLica.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oxdgLica.iEditNavigate = null;
            this.oxdgLica.Location = new System.Drawing.Point(0, 35);
            this.oxdgLica.MultiSelect = false;
            this.oxdgLica.Name = "oxdgLica";
            this.oxdgLica.ReadOnly = true;
            this.oxdgLica.RowHeadersVisible = false;
            this.oxdgLica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgLica.ShowCellErrors = false;
            this.oxdgLica.ShowCellToolTips = false;
            this.oxdgLica.ShowEditingIcon = false;
            this.oxdgLica.ShowRowErrors = false;
            this.oxdgLica.Size = new System.Drawing.Size(327, 101);
            this.oxdgLica.StandardTab = true;
            this.oxdgLica.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_CommandsLica);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(327, 35);
            this.panel5.TabIndex = 1;
            // 
            // m_CommandsLica
            // 
            this.m_CommandsLica.AllowCancel = false;
            this.m_CommandsLica.AllowDelete = true;
            this.m_CommandsLica.AllowEdit = false;
            this.m_CommandsLica.AllowNew = true;
            this.m_CommandsLica.AllowPrint = false;
            this.m_CommandsLica.AllowPrintPreview = false;
            this.m_CommandsLica.AllowSave = false;
            this.m_CommandsLica.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_CommandsLica.Enabled = false;
            this.m_CommandsLica.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_CommandsLica.Location = new System.Drawing.Point(0, 0);
            this.m_CommandsLica.Name = "m_CommandsLica";
            this.m_CommandsLica.Size = new System.Drawing.Size(163, 35);
            this.m_CommandsLica.TabIndex = 0;
            this.m_CommandsLica.DeleteButtonClick += new System.EventHandler(this.m_CommandsLica_DeleteButtonClick);
            this.m_CommandsLica.NewButtonClick += new System.EventHandler(this.m_CommandsLica_NewButtonClick);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 299);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(333, 3);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // pnlPermissions
            // 
            this.pnlPermissions.Controls.Add(this.groupPermissions);
            this.pnlPermissions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPermissions.Location = new System.Drawing.Point(0, 0);
            this.pnlPermissions.Name = "pnlPermissions";
            this.pnlPermissions.Size = new System.Drawing.Size(333, 299);
            this.pnlPermissions.TabIndex = 0;
            // 
            // groupPermissions
            // 
            this.groupPermissions.Controls.Add(this.panel2);
            this.groupPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupPermissions.Location = new System.Drawing.Point(0, 0);
            this.groupPermissions.Name = "groupPermissions";
            this.groupPermissions.Size = new System.Drawing.Size(333, 299);
            this.groupPermissions.STR_ID = "";
            this.groupPermissions.STRING_ID = "";
            this.groupPermissions.TabIndex = 2;
            this.groupPermissions.TabStop = false;
            this.groupPermissions.Text = "Права";
            this.groupPermissions.TextAlignment = System.Drawing.StringAlignment.Near;
            this.groupPermissions.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupPermissions.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.groupPermissions.TitleHeight = 25;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.oxdgPermissions);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(3, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(327, 271);
            this.panel2.TabIndex = 0;
            // 
            // oxdgPermissions
            // 
            this.oxdgPermissions.AllowUserToAddRows = false;
            this.oxdgPermissions.AllowUserToDeleteRows = false;
            this.oxdgPermissions.AllowUserToResizeRows = false;
            this.oxdgPermissions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgPermissions.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oxdgPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxdgPermissions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgPermissions.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oxdgPermissions.iEditNavigate = null;
            this.oxdgPermissions.Location = new System.Drawing.Point(0, 35);
            this.oxdgPermissions.MultiSelect = false;
            this.oxdgPermissions.Name = "oxdgPermissions";
            this.oxdgPermissions.ReadOnly = true;
            this.oxdgPermissions.RowHeadersVisible = false;
            this.oxdgPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgPermissions.ShowCellErrors = false;
            this.oxdgPermissions.ShowCellToolTips = false;
            this.oxdgPermissions.ShowEditingIcon = false;
            this.oxdgPermissions.ShowRowErrors = false;
            this.oxdgPermissions.Size = new System.Drawing.Size(327, 236);
            this.oxdgPermissions.StandardTab = true;
            this.oxdgPermissions.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_CommandPermissions);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(327, 35);
            this.panel3.TabIndex = 1;
            // 
            // m_CommandPermissions
            // 
            this.m_CommandPermissions.AllowCancel = false;
            this.m_CommandPermissions.AllowDelete = true;
            this.m_CommandPermissions.AllowEdit = false;
            this.m_CommandPermissions.AllowNew = true;
            this.m_CommandPermissions.AllowPrint = false;
            this.m_CommandPermissions.AllowPrintPreview = false;
            this.m_CommandPermissions.AllowSave = false;
            this.m_CommandPermissions.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_CommandPermissions.Enabled = false;
            this.m_CommandPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_CommandPermissions.Location = new System.Drawing.Point(0, 0);
            this.m_CommandPermissions.Name = "m_CommandPermissions";
            this.m_CommandPermissions.Size = new System.Drawing.Size(163, 35);
            this.m_CommandPermissions.TabIndex = 0;
            this.m_CommandPermissions.DeleteButtonClick += new System.EventHandler(this.m_CommandPermissions_DeleteButtonClick);
            this.m_CommandPermissions.NewButtonClick += new System.EventHandler(this.m_CommandPermissions_NewButtonClick);
            // 
            // ucSecurityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "ucSecurityEditor";
            this.Size = new System.Drawing.Size(546, 476);
            this.pnlLeft.ResumeLayout(false);
            this.groupKategorii.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlLica.ResumeLayout(false);
            this.groupLica.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).EndInit();
            this.panel5.ResumeLayout(false);
            this.pnlPermissions.ResumeLayout(false);
            this.groupPermissions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }//class ucSecurityEditor
}
