/*
 * Pad that lists the workspace addins found under one configuration path as a tree of
 * WorkSpaceAddinNode labels. Initialize calls BuidWorkspaceAddins, which clears the pad and walks
 * the addin collection recursively. BuildConfigTree takes the addins whose parent is a given path,
 * BuildSubItems makes a node for each sub-path and recurses into it, and AddTreeNode places each
 * node by its addin's Index. Addins that fail the security check are left out together with
 * everything below them. PermissionPath is set by the creator and exposed through
 * IRequestPermission.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ZalmeDor.GUI;
using ZalmeDor.Security;

namespace ZalmeDor.Workspace.Pads
{
    public class WorkspaceAddinPad : BasePadContent, IRequestPermission
    {
        /// <summary>
        /// Root path whose children fill the pad; set by the constructors and read when the tree is
        /// built.
        /// </summary>
        protected string m_AddinPath = "";
        protected WorkSpaceAddinCollection m_WorkspaceAddins;

        private string m_PermissionPath = string.Empty;

        private System.ComponentModel.IContainer components;

        public WorkspaceAddinPad()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public WorkspaceAddinPad(string addinPath)
            : this()
        {
            m_AddinPath = addinPath;
        }

        public WorkspaceAddinPad(string addinPath, string str_ID, string bitmapID)
            : this(addinPath)
        {
            this.STR_ID = str_ID;
            this.BitmapID = bitmapID;
        }

        /// <summary>
        /// The pad is cleared on each call before rebuilding, so repeated calls do not duplicate
        /// nodes.
        /// </summary>
        public void BuidWorkspaceAddins()
        {
            this.m_WorkspaceAddins = calreNiaAddins.Addins;
            this.Controls.Clear();
            BuildConfigTree(this.m_AddinPath, this.Controls);

            int height = 0;
            foreach (Control item in this.Controls)
            {
                height += item.Height;
            }

            // Only the heights of top-level nodes are summed into the pad height.
            this.Height = height;

            this.BackColor = Color.Transparent;
        } //BuidWorkspaceAddins

        #region IPadContent Members
        public override void Initialize()
        {
            base.Initialize();
            BuidWorkspaceAddins();
        }
        #endregion

        private void BuildConfigTree(string path, Control.ControlCollection nodes)
        {
            WorkSpaceAddinCollection addin_items = this.m_WorkspaceAddins.FindConfigPadsByParentPath(path);

            // When no addins lie under this path, the pad is left unchanged and the recursion ends
            // here.
            if (addin_items == null)
            {
                return;
            }

            WorkSpaceAddinNode tn;
            foreach (string item in addin_items.FindAllSubPaths(path))
            {
                // Each sub-path segment is appended to the parent path to form the child's full
                // path.
                tn = BuildSubItems(path + item, addin_items, nodes);
                AddTreeNode(tn, nodes);
            }
        }//BuildConfigTree

        private WorkSpaceAddinNode BuildSubItems(string parentPath, WorkSpaceAddinCollection addinItems, Control.ControlCollection nodes)
        {
            WorkSpaceAddinNode tn = null;
            if (addinItems == null || addinItems.IsEmpty())
            {
                return tn;
            }

            // Paths are kept with a trailing backslash, so "A\\B" becomes "A\\B\\" before the
            // lookup and as the node's Path.
            if (!parentPath.EndsWith("\\"))
            {
                parentPath = parentPath + "\\";
            }

            #region Find and set addin object, and Build tree node
            IWorkSpaceAddin parentAddin = addinItems.FindConfigPadByPath(parentPath);

            // A refused addin yields null, and AddTreeNode skips null, so the node and all nodes
            // below it are left out.
            if (!oXSecurity.CheckRequestPermission(parentAddin))
            {
                parentAddin = null;
                return null;
            }

            if (parentAddin != null)
            {
                tn = new WorkSpaceAddinNode(parentAddin, parentPath);
                BuildConfigTree(parentPath, tn.Controls);
            }
            else
            {
                // With no addin at this exact path, a plain grouping node still holds any deeper
                // addins.
                tn = new WorkSpaceAddinNode(parentPath);
                BuildConfigTree(parentPath, tn.Controls);
            }
            #endregion

            return tn;
        }//BuildSubItems


        private void AddTreeNode(WorkSpaceAddinNode tn, Control.ControlCollection nodes)
        {
            if (tn == null || nodes == null)
            {
                return;
            }
            // If a node with the same path already exists anywhere below, the new node is nested
            // inside it rather than added beside it.
            WorkSpaceAddinNode parent_tn = FindNodeByPath(tn.Path, nodes);
            if (parent_tn != null)
            {
                parent_tn.Controls.Add(tn);
                return;
            }

            nodes.Add(tn);

            // Top-docked controls stack from the highest child index down, so Count - Index - 1
            // puts Index 0 at the top. With Count 3 after the add, Index 0 gives 2 and Index 2
            // gives 0; larger indexes clamp to 0. A grouping node, with no addin, takes Index 0.
            int childPos = nodes.Count - (tn.iAddin != null ? tn.iAddin.Index : 0) - 1;
            if (childPos < 0)
            {
                childPos = 0;
            }
            nodes.SetChildIndex(tn, childPos);
        }//AddTreeNode

        #region FindNodeByPath
        /// <summary>
        /// Depth-first search through nodes and their child controls; every control in these
        /// collections must be a WorkSpaceAddinNode, or the foreach cast throws.
        /// </summary>
        private WorkSpaceAddinNode FindNodeByPath(string path, Control.ControlCollection nodes)
        {
            if (nodes != null)
            {
                foreach (WorkSpaceAddinNode tn in nodes)
                {

                    if (tn.Path == path)
                    {
                        return tn;
                    }

                    WorkSpaceAddinNode found = FindNodeByPath(path, tn.Controls);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }//FindNodeByPath
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }


        #region IRequestPermssion Members
        public string PermissionPath
        {
            set { this.m_PermissionPath = value; }
            get { return m_PermissionPath; }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WorkspaceAddinPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WorkspaceAddinPad";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(150, 100);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
