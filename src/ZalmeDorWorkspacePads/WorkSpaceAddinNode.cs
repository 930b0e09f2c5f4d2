/*
 * Label that shows one workspace addin inside a pad and launches it. A node built with an addin
 * registers WorkspaceAddinComand with the command factory under its path and adds a
 * WorkspaceAddinMenuItem to the menu service. Clicking or double-clicking then runs that path's
 * command with the addin, under a wait cursor. Nodes dock to the top so siblings stack vertically,
 * their height grows so the text wraps, and they draw a translucent orange highlight while the
 * mouse is over them.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using ZalmeDor.GUI;
using ZalmeDor.Commands;

namespace ZalmeDor.Workspace.Pads
{
    public class WorkSpaceAddinNode : Label
    {
        public WorkSpaceAddinNode() 
        {
            this.InitializeComponent();
            // Starting height of one line; the TextChanged handler recalculates it whenever the
            // text is set.
            Height = 18;
            
            this.Dock = DockStyle.Top;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            // Highlight color used by OnPaintBackground while the mouse is over the node.
            m_Color = Color.Orange;
            this.ForeColor = Color.Navy;

            this.Width = 170;
            this.TextChanged += new EventHandler(WorkSpaceAddinNode_TextChanged);
        }

        private void WorkSpaceAddinNode_TextChanged(object sender, EventArgs e)
        {
            // Any failure while measuring is swallowed and leaves Height as it was.
            try
            {
                Console.WriteLine(this.Handle);
                // Reading Handle creates the window handle if needed, so the text can be measured
                // with the control's own Graphics.
                Graphics g = Graphics.FromHwnd(this.Handle);
                SizeF textSize = g.MeasureString(this.Text, this.Font);

                // Height is 20 pixels per wrapped line. Text 340 wide in a 170-wide node gives
                // 2.0, so 2 lines and 40 pixels; text 350 wide gives about 2.06, rounded up to 3
                // lines and 60 pixels.
                float breakline = textSize.Width / (float)this.Width;
                int lines = (int)Math.Ceiling(breakline);
                this.Height = lines * 20;

                g.Dispose();
                g = null;
            }
            catch {}
        }

        /// <summary>
        /// Node for a path with no addin; it groups deeper nodes, and clicking it passes a null
        /// addin to the factory.
        /// </summary>
        public WorkSpaceAddinNode(string path) : this()
        {
            m_Path = path;
        }

        public WorkSpaceAddinNode(IWorkSpaceAddin addin, string path) : this(path)
        {
            m_Addin = addin;
            this.Text = oXMultiLang.Language.GetString(m_Addin.STR_ID);
            // Registers the command type that opens the addin's window for this node's path;
            // clicks run it through the factory.
            CGCommndFactory.Factory.AddCommand(path, typeof(WorkspaceAddinComand));

            ZalmeDor.Services.IMenuService mService = ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.Services.IMenuService)) as ZalmeDor.Services.IMenuService;
            // Also puts the addin in the menu at the addin's own Path.
            mService.AddMenuCommand(m_Addin.Path, new WorkspaceAddinMenuItem(m_Addin));
        }

        string m_Path = "";
        public string Path
        {
            get { return m_Path; }
        }

        private IWorkSpaceAddin m_Addin = null;
        public IWorkSpaceAddin iAddin
        {
            get { return m_Addin; }
        }

        /// <summary>
        /// The node is disabled while the command runs, which blocks repeat clicks; the finally
        /// block restores it and the cursor even when the command throws.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                calreNiaSingleton.WorkSpace.MainForm.Cursor = Cursors.WaitCursor;
                base.OnClick(e);
                this.Enabled = false;
                CGCommndFactory.Factory.ExecudeCommand(this.m_Path, m_Addin);
            }
            catch 
            {
                // Rethrows unchanged, so callers see the original exception after the cleanup.
                throw;
            }
            finally
            {
                this.Enabled = true;
                calreNiaSingleton.WorkSpace.MainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same sequence as OnClick: wait cursor, disable, run the command, then restore.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                calreNiaSingleton.WorkSpace.MainForm.Cursor = Cursors.WaitCursor;
                base.OnDoubleClick(e);
                this.Enabled = false;
                CGCommndFactory.Factory.ExecudeCommand(this.m_Path, m_Addin);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Enabled = true;
                calreNiaSingleton.WorkSpace.MainForm.Cursor = Cursors.Default;
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WorkSpaceAddinNode
            // 
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(204)));
            this.ResumeLayout(false);
        }
        #endregion

        #region Drag and Drop
        private Color m_Color;
        bool Drag = false;
        bool MouseIN = false;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
     
            // A drag starts only when Drag is set and the left button is held; the addin is
            // wrapped in WorkSpaceAddinDrag with a Link effect.
            if (Drag && e.Button == MouseButtons.Left)
            {
                DoDragDrop(new WorkSpaceAddinDrag(this.m_Addin), DragDropEffects.Link);
            }

            // Drag is cleared on every move, so each time the flag is set it allows at most one
            // drag.
            Drag = false;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseIN = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Restores transparency and clears the hover flag, so the repaint draws no highlight.
            this.BackColor = Color.Transparent;
            MouseIN = false;
            this.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rr = new Rectangle(0,0, Width, Height);
            if (this.MouseIN)
            {
                // The gradient runs top to bottom from alpha 125 to 125/3, which is 41 with
                // integer division, in m_Color, and a solid border is drawn over it.
                int alpha = 125;
                Color c = m_Color;
                System.Drawing.Drawing2D.LinearGradientBrush br = new  System.Drawing.Drawing2D.LinearGradientBrush(rr,Color.FromArgb(alpha, c), Color.FromArgb(alpha/3, c), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                base.OnPaintBackground(e);
                e.Graphics.FillRectangle(br, rr);
                br.Dispose();
                ControlPaint.DrawBorder(e.Graphics, rr, m_Color, ButtonBorderStyle.Solid);
                // Returns early so the base background is not painted a second time.
                return;
            }
            base.OnPaintBackground(e);
        }
        #endregion
    }
}
