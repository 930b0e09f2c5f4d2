using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Controls;
using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace SecurityEditor
{
    /// <summary>
    /// The security groups as a tree: the root (MainParentID) with the groups under it. New and
    /// Edit of CommandButtons ask for a group's name and description and store them through
    /// IDBCategory; each selection raises CategoryChanged.
    /// </summary>
    public class GrupiTree : UserControl
    {
        #region Private vars
        private ucCommndButtons m_CommandButtons;
        private Guid m_MainParentID = Guid.Empty;
        #endregion

        private System.Windows.Forms.TreeView tvGrupi;

        public event EventHandler CategoryChanged;

        public GrupiTree()
        {
            InitializeComponent();
        }

        public ucCommndButtons CommandButtons
        {
            get { return m_CommandButtons; }
            set { m_CommandButtons = value; }
        }

        /// <summary>
        /// The root node's ID; the root holds neither permissions nor persons.
        /// </summary>
        public Guid MainParentID
        {
            get { return m_MainParentID; }
        }

        /// <summary>
        /// The selected node's ID, Guid.Empty when nothing is selected.
        /// </summary>
        public Guid SelectedCategoryID
        {
            get { return SelectedCategory == null ? Guid.Empty : SelectedCategory.ID; }
        }

        private CCategory SelectedCategory
        {
            get { return tvGrupi.SelectedNode == null ? null : (CCategory)tvGrupi.SelectedNode.Tag; }
        }

        private static IDBCategory Provider
        {
            get { return (IDBCategory)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBCategory)); }
        }

        /// <summary>
        /// Loads the root and its groups, and wires New and Edit of CommandButtons.
        /// </summary>
        public void Initialize()
        {
            tvGrupi.Nodes.Clear();
            // Top-level categories have parent Guid.Empty, and only the first one becomes the
            // root. With none, the tree stays empty and MainParentID keeps its previous value.
            List<CCategory> roots = Provider.GetCategories(Guid.Empty);
            if (roots.Count > 0)
            {
                m_MainParentID = roots[0].ID;
                TreeNode root = AddNode(tvGrupi.Nodes, roots[0]);
                foreach (CCategory grupa in Provider.GetCategories(m_MainParentID))
                {
                    AddNode(root.Nodes, grupa);
                }
                root.Expand();
            }
            // CommandButtons must be set before this call, because a later assignment is never
            // wired.
            if (m_CommandButtons != null)
            {
                // Every call adds these handlers again, so a second call makes each click open the
                // dialog twice.
                m_CommandButtons.NewButtonClick += new EventHandler(m_CommandButtons_NewButtonClick);
                m_CommandButtons.EditButtonClick += new EventHandler(m_CommandButtons_EditButtonClick);
            }
        }//Initialize

        private static TreeNode AddNode(TreeNodeCollection nodes, CCategory category)
        {
            TreeNode node = nodes.Add(category.Name);
            node.Tag = category;
            return node;
        }

        /// <summary>
        /// A new group goes under the root and becomes the selected node.
        /// </summary>
        private void m_CommandButtons_NewButtonClick(object sender, EventArgs e)
        {
            CCategory grupa = new CCategory();
            // Without a root there is nowhere to place a new group. A cancelled dialog saves
            // nothing.
            if (tvGrupi.Nodes.Count == 0 || !EditCategory(grupa))
                return;
            try
            {
                // The group is saved before its node is added, so a failed save leaves the tree
                // unchanged.
                Provider.SaveCategory(grupa, m_MainParentID);
                // Setting SelectedNode raises AfterSelect, so CategoryChanged fires for the new
                // group.
                tvGrupi.SelectedNode = AddNode(tvGrupi.Nodes[0].Nodes, grupa);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }//m_CommandButtons_NewButtonClick

        private void m_CommandButtons_EditButtonClick(object sender, EventArgs e)
        {
            CCategory grupa = SelectedCategory;
            // There is no root check here, so the root can be renamed too. FrmGrupa edits the
            // object in place: if UpdateCategory fails, the node keeps its old text while its Tag
            // already holds the new name.
            if (grupa == null || !EditCategory(grupa))
                return;
            try
            {
                Provider.UpdateCategory(grupa);
                tvGrupi.SelectedNode.Text = grupa.Name;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }//m_CommandButtons_EditButtonClick

        /// <summary>
        /// Shows the name and description of the group; true when they were confirmed.
        /// </summary>
        private bool EditCategory(CCategory grupa)
        {
            // ShowDialog does not dispose the form when it closes, hence the using.
            using (FrmGrupa frm = new FrmGrupa(grupa))
            {
                return frm.ShowDialog(this) == DialogResult.OK;
            }
        }

        private void tvGrupi_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // This fires for the root as well; SelectedCategoryID then equals MainParentID.
            if (CategoryChanged != null)
            {
                CategoryChanged(this, EventArgs.Empty);
            }
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.tvGrupi = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvGrupi
            // 
            this.tvGrupi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGrupi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvGrupi.HideSelection = false;
            this.tvGrupi.Location = new System.Drawing.Point(0, 0);
            this.tvGrupi.Name = "tvGrupi";
            this.tvGrupi.Size = new System.Drawing.Size(194, 403);
            this.tvGrupi.TabIndex = 0;
            this.tvGrupi.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGrupi_AfterSelect);
            // 
            // GrupiTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvGrupi);
            this.Name = "GrupiTree";
            this.Size = new System.Drawing.Size(194, 403);
            this.ResumeLayout(false);
        }
        #endregion
    }//class GrupiTree
}
