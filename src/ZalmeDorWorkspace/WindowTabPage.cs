/*
 * Embeds a wsFrmWindow form in a tab page and lets it move out to a window of its own and back.
 * The constructor turns the form into a non-top-level child that fills the page and copies its
 * caption to the tab text, which TextChanged keeps current. FullScreenWindow and
 * FullScreenWindowEx are toggles that share IsFullScreen: a call from the embedded state detaches
 * the form, and the next call puts it back. FullScreenWindow detaches it as a maximized taskbar
 * window. FullScreenWindowEx detaches it as a normal sizable window sized to the content's
 * control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ZalmeDor.Workspace
{
	public class WindowTabPage : System.Windows.Forms.TabPage
	{
		#region  Private declaration
       	private wsFrmWindow m_FrmWindow;
		/// <summary>
		/// Shared by both toggles, so a call to either method acts on the state the other left.
		/// </summary>
		private bool IsFullScreen = false;
		
		#endregion	
		
		public WindowTabPage()
		{
			this.DoubleBuffered = true;
			InitializeComponent();
		}
	
		/// <summary>
		/// TopLevel must be false before the form is added to Controls, since a top-level form
		/// cannot be a child control. The form is kept hidden until it is in place, then shown.
		/// </summary>
		public WindowTabPage(wsFrmWindow frmWindow):this()
		{
            m_FrmWindow = frmWindow;
			m_FrmWindow.TopLevel = false;
			m_FrmWindow.TopMost = true;
			m_FrmWindow.Dock = DockStyle.Fill;
			m_FrmWindow.Visible = false;
		    this.Text = m_FrmWindow.Text;
			this.Controls.Add(m_FrmWindow);
			m_FrmWindow.Show();
			m_FrmWindow.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			
			m_FrmWindow.TextChanged += new EventHandler(m_FrmWindow_TextChanged);
		}		
		
		void m_FrmWindow_TextChanged(object sender, EventArgs e)
		{
			this.Text = m_FrmWindow.Text;
		}
		
        public wsFrmWindow FrmWindow
        {
            get { return m_FrmWindow; }
        }
		
		/// <summary>
		/// Trace: the first call, with IsFullScreen false, detaches the form; the second restores
		/// it. Restoring hides the form, makes it a child again, sets it from Maximized back to
		/// Normal, drops it from the taskbar and re-adds it to the page. TopMost stays true from
		/// the detach.
		/// </summary>
		public void FullScreenWindow()
        {
            if (m_FrmWindow != null)
            {
                if (IsFullScreen)
                {
                    m_FrmWindow.Hide();
                    m_FrmWindow.Visible = false;
                    m_FrmWindow.TopLevel = false;
                    m_FrmWindow.WindowState = FormWindowState.Normal;
                    m_FrmWindow.Dock = DockStyle.Fill;
                    m_FrmWindow.ShowInTaskbar = false;
                    this.Controls.Add(m_FrmWindow);
                    m_FrmWindow.Show();
                    IsFullScreen = false;
                }
                else
                {
                    m_FrmWindow.Visible = false;
                    // The page holds only the form. It is detached first, since a form with a
                    // parent cannot become top-level. Mono keeps the detached form's window out
                    // of sight until a new handle is made, which a change of ShowInTaskbar does.
                    this.Controls.Clear();
                    m_FrmWindow.TopLevel = true;
                    m_FrmWindow.ShowInTaskbar = true;
                    m_FrmWindow.TopMost = true;
                    m_FrmWindow.WindowState = FormWindowState.Maximized;
                    m_FrmWindow.Show();
                    IsFullScreen = true;
                }
            }
        }
        
        /// <summary>
        /// Detaching sizes the window to its content control and gives it a sizable border with no
        /// minimize or maximize box; TopMost ends false. Restoring strips the border and control
        /// box, so the form shows no frame inside the page. A ShowInNewWindow page calls this once
        /// right after construction, so its form starts detached.
        /// </summary>
        public void FullScreenWindowEx()
        {
            if (m_FrmWindow != null)
            {
                if (IsFullScreen)
                {
                    m_FrmWindow.Hide();
                    m_FrmWindow.Visible = false;
                    m_FrmWindow.TopLevel = false;
                    m_FrmWindow.WindowState = FormWindowState.Normal;
                    m_FrmWindow.Dock = DockStyle.Fill;
                    m_FrmWindow.ControlBox = false;
                    m_FrmWindow.FormBorderStyle = FormBorderStyle.None;
                    m_FrmWindow.StartPosition = FormStartPosition.CenterScreen;
                    m_FrmWindow.TopMost = true;
                    m_FrmWindow.MinimizeBox = false;
                    this.Controls.Add(m_FrmWindow);
                    m_FrmWindow.Show();
                    IsFullScreen = false;
                }
                else
                {
                    m_FrmWindow.Visible = false;
                    this.Controls.Clear();
                    m_FrmWindow.TopLevel = true;
                    m_FrmWindow.TopMost = true;
                    m_FrmWindow.WindowState = FormWindowState.Normal;
                    // The whole window, border included, takes the content control's current size.
                    m_FrmWindow.Size = new Size(m_FrmWindow.WindowContent.Control.Size.Width, m_FrmWindow.WindowContent.Control.Size.Height);
                    m_FrmWindow.ControlBox = true;
                    m_FrmWindow.FormBorderStyle = FormBorderStyle.Sizable;
                    m_FrmWindow.StartPosition = FormStartPosition.CenterScreen;
                    m_FrmWindow.TopMost = false;
                    m_FrmWindow.MinimizeBox = false;
                    m_FrmWindow.MaximizeBox = false;                    
                    m_FrmWindow.Show();
                    IsFullScreen = true;
                }
            }
        }

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.Font = new System.Drawing.Font(
                "Verdana", 8.25F, 
                FontStyle.Regular, 
                GraphicsUnit.Point, 
                ((byte)(204))
                );
            this.ResumeLayout(false);
        }
		#endregion
	
        /// <summary>
        /// The form is removed before base.Dispose, which disposes child controls, so the page
        /// leaves the form undisposed. calreNiaLayout's close handler disposes the form after
        /// disposing the page. Dropping the TextChanged handler leaves the form with no reference
        /// back to this page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_FrmWindow != null)
            {
                this.Controls.Remove(m_FrmWindow);
                m_FrmWindow.TextChanged -= new EventHandler(m_FrmWindow_TextChanged);
                m_FrmWindow = null;
            }
            base.Dispose(disposing);
        }
	}
}
