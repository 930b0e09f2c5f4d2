/*
 * Lays out the workspace: a pad column on the left (a PadHost under a logo) and, on the right, a
 * tab control whose pages each embed one window. ShowView builds a wsFrmWindow and a WindowTabPage
 * for each window content. It adds the page to the tabs unless the content asks for a window of
 * its own, and hooks the form's WindowClosed and Activated events. ActivWindow follows tab
 * selection, form activation, creation and closing, and every assignment raises
 * ActivWindowChanged. A thread-pool timer polls for Alt+Enter every 250 ms and posts a full-screen
 * toggle of the selected page to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ZalmeDor.Workspace.Pad;
using calreNia.TabControl;
using System.Drawing;

namespace ZalmeDor.Workspace
{
    public class calreNiaLayout : UserControl, ZalmeDor.GUI.IWorkspaceLayout
    {
        private ZalmeDor.GUI.IWorkspace m_Workspace;
        private ZalmeDor.GUI.IWorkspaceWindow m_ActivWindow;
        
		/// <summary>
		/// Backing field for ActivWindowChanged; OnActiveWindowChange invokes it.
		/// </summary>
		private EventHandler m_ActivWindowChanged;
		/// <summary>
		/// Created by StartTimer in the constructor and disposed by StopTimer in Dispose.
		/// </summary>
		private System.Threading.Timer m_KeyStateTimer;
        private System.ComponentModel.IContainer components;
        private Panel pnlLeft;
        private Splitter splitter1;
        private Panel pnlRight;

        private oXTabControl m_TabControl;
        private PadHost m_PadHost;
        private System.Windows.Forms.PictureBox picBoxLogo;
        private ZalmeDor.GUI.wsAddinToolStrip toolStrip1;
        private Label lblDescName;

        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
        public static extern ushort GetAsyncKeyState(int vKey);
        /// <summary>
        /// Passed as the timer's state object and locked by every tick, so ticks that overlap on
        /// pool threads take turns with m_EnterDown.
        /// </summary>
        private object lockObject = new object();
        /// <summary>
        /// High bit of the previous tick's Enter state.
        /// </summary>
        private bool m_EnterDown;
		
		public calreNiaLayout()
        {
			InitializeComponent();
            this.Dock = DockStyle.Fill;
			// Polling starts with the control and runs until Dispose stops it.
			StartTimer();
            m_TabControl.SelectedIndexChanged += new EventHandler(m_TabControl_SelectedIndexChanged);
            m_TabControl.CloseSelectedTab += new EventHandler(m_TabControl_CloseSelectedTab);
            toolStrip1.Visible = false;
            // Overrides the background colour InitializeComponent set.
            this.BackColor = System.Drawing.Color.FromArgb(216, 224, 229);
		}

        /// <summary>
        /// Closes ActivWindow rather than reading the selected page; tab selection and form
        /// activation keep ActivWindow current.
        /// </summary>
        void m_TabControl_CloseSelectedTab(object sender, EventArgs e)
        {
            if(ActivWindow != null)
                ActivWindow.CloseWindow();
        }

        /// <summary>
        /// Removes the closing window's own page, selected or not. A window shown on its own never
        /// had its page added to the tab control, so no page is removed for it. The form is unhooked
        /// and released before its content is closed in the workspace and disposed here.
        /// </summary>
        void frmWindow_WindowClosed(object sender, EventArgs e)
		{
            wsFrmWindow frmWindow = sender as wsFrmWindow;
            // The content is captured before the form's WindowContent is cleared below, since the
            // workspace close and the Dispose at the end still need it.
            ZalmeDor.GUI.IWindowContent content = frmWindow.WindowContent;
            
            WindowTabPage wtp = frmWindow.TabPage;
            if (wtp != null && !content.ShowInNewWindow)
            {
                m_TabControl.TabPages.Remove(wtp);
                wtp.Dispose();
                wtp = null;
            }
            
            frmWindow.WindowClosed -= new EventHandler(frmWindow_WindowClosed);
            frmWindow.Activated -= new EventHandler(frmWindow_Activated);
            frmWindow.WindowContent = null;    
            frmWindow.Close();
            frmWindow.Dispose();
            frmWindow = null;

            ZalmeDor.GUI.calreNiaSingleton.WorkSpace.CloseView(content);
            content.Dispose();
            content = null;

			// If pages remain, the first one is selected, shown and active (Mono raises no
			// SelectedIndexChanged when the selected first page goes). If none remain, ActivWindow
			// is cleared, which raises ActivWindowChanged.
			if(m_TabControl.TabPages.Count > 0)
            {
                m_TabControl.SelectedIndex = 0;
                SelectedWindowTabPage.Show();
                // The ActivWindow setter raises ActivWindowChanged on every assignment, even of
                // the same value, so callers compare first and raise it only on a real change.
                if (ActivWindow != SelectedWindowTabPage.FrmWindow)
                    ActivWindow = SelectedWindowTabPage.FrmWindow;
            }
			else
				ActivWindow = null;
		}
		
		/// <summary>
		/// SelectedWindowTabPage is null when nothing is selected, as after the last page goes. The
		/// tab control is then hidden and the right panel gets its empty colour back, the reverse
		/// of what ShowWorkspaceWindow does when a page appears.
		/// </summary>
		void m_TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (SelectedWindowTabPage != null)
            {
                ActivWindow = SelectedWindowTabPage.FrmWindow;
            }
            else
            {
                ActivWindow = null;
                m_TabControl.Visible = false;
                this.pnlRight.BackColor = System.Drawing.Color.DimGray;
            }
		}
		
		#region IWorkspaceLayout Members
		
		/// <summary>
		/// The workspace must be a Control, since this layout adds itself to its Controls.
		/// m_Workspace is set first because AddPads reads its Pads.
		/// </summary>
		public void Attach(ZalmeDor.GUI.IWorkspace workspace)
		{
			m_Workspace = workspace;
			(m_Workspace as Control).Controls.Add(this);
            AddPads();
            BringToFront();
        }
		
		/// <summary>
		/// Only drops the reference; this control stays in the workspace's Controls and the pads
		/// stay in the host.
		/// </summary>
		public void Detach()
		{
			m_Workspace = null;
		}
		
		
		public ZalmeDor.GUI.IWorkspaceWindow ActivWindow
		{
			get 
			{
				return m_ActivWindow;
			}
			set
			{
				m_ActivWindow = value;
				OnActiveWindowChange();
			}
		}
		
		/// <summary>
		/// A pad is initialized once, then wrapped in a PadControl and added only if oXSecurity
		/// grants the request. Any exception is logged and swallowed, so AddPads goes on with the
		/// next pad.
		/// </summary>
		public void ShowPad(ZalmeDor.GUI.IPadContent padContent)
        {
			try
            {

                if (!padContent.IsInitialize)
                {
                    padContent.Initialize();
                }

                if (oXSecurity.CheckRequestPermission(padContent))
                {
                    PadControl pc = new PadControl(padContent);
                    m_PadHost.AddPadControl(pc);
                }
			}
			catch (Exception ex)
			{
				string err = "WorkspaceLayout.ShowPad\n";
				err += ex.ToString();
				oXLog.Log.Error(err);
			}
		}
		
		public void HidePad(ZalmeDor.GUI.IPadContent padContent)
		{
			
		}
		
		public bool IsPadVisible(ZalmeDor.GUI.IPadContent padContent)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public void RedrawAllComponents()
        {
        }

        public ZalmeDor.GUI.IWorkspaceWindow ShowView(ZalmeDor.GUI.IWindowContent windowContent)
        {
            return ShowWorkspaceWindow(windowContent);
        }
		#endregion
		
		/// <summary>
		/// Synchronized accessors lock this instance, so adds and removes from different threads do
		/// not lose a handler.
		/// </summary>
		public event EventHandler ActivWindowChanged
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add{
				m_ActivWindowChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove{
				m_ActivWindowChanged -= value;
			}
		}

		protected void AddPads()
		{
			foreach (ZalmeDor.GUI.IPadContent padContent in m_Workspace.Pads)
				ShowPad(padContent);
		}

        protected void ClearPads()
        {
        }

        /// <summary>
        /// Trace with ShowInNewWindow true: the page is built but never added to the tabs, yet the
        /// form still gets it as TabPage for the close handler. The tab control stays hidden if it
        /// has no pages, and FullScreenWindowEx on the fresh page detaches the form. With
        /// ShowInNewWindow false, the page is added, the form gets the tab control, and the first
        /// page makes the tab control visible.
        /// </summary>
        private ZalmeDor.GUI.IWorkspaceWindow ShowWorkspaceWindow(ZalmeDor.GUI.IWindowContent windowContent)
        {
            wsFrmWindow frmWindow = new wsFrmWindow(windowContent);
		    WindowTabPage wtp = new WindowTabPage(frmWindow);
            if (!windowContent.ShowInNewWindow)
            {

                m_TabControl.TabPages.Add(wtp);
                frmWindow.TabControl = m_TabControl;
            }
            frmWindow.TabPage = wtp;
            
            if (!m_TabControl.Visible && m_TabControl.TabCount > 0)
            {
                m_TabControl.Visible = true;
                this.pnlRight.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            }

            if (windowContent.ShowInNewWindow)
                wtp.FullScreenWindowEx();
			
            frmWindow.WindowClosed += new EventHandler(frmWindow_WindowClosed);
            frmWindow.Activated += new EventHandler(frmWindow_Activated);
            frmWindow.SelectWindow();
			
            // Same compare-before-assign as in the close handler.
            if (ActivWindow != frmWindow)
				ActivWindow = frmWindow;

            return frmWindow;
		}
        /// <summary>
        /// Keeps ActivWindow current for detached windows too, which tab selection never reaches.
        /// </summary>
        void frmWindow_Activated(object sender, EventArgs e)
        {
            if (ActivWindow != sender as  ZalmeDor.GUI.IWorkspaceWindow )
                ActivWindow = sender as ZalmeDor.GUI.IWorkspaceWindow;
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. The page stays in the tab control while its
        /// form is detached, so while it remains selected a second Alt+Enter finds the same page
        /// and puts the form back.
        /// </summary>
        private void FullScreenWindow()
        {
            if (SelectedWindowTabPage != null)
                SelectedWindowTabPage.FullScreenWindow();
        }

        /// <summary>
        /// The first tick and the period are both 250 ms; callbacks run on thread-pool threads, not
        /// the UI thread.
        /// </summary>
        private void StartTimer()
        {
            if (m_KeyStateTimer == null)
            {
                m_KeyStateTimer = new System.Threading.Timer(new TimerCallback(KeyStateTimerEntry), lockObject, 250, 250);
            }
        }

        private void StopTimer()
        {
            if (m_KeyStateTimer != null)
            {
                m_KeyStateTimer.Dispose();
                m_KeyStateTimer = null;
            }
        }
        private void KeyStateTimerEntry(object obj)
        {
            lock (obj)
            {
                // GetAsyncKeyState sets the high bit while the key is down and the low bit if it
                // was pressed since the previous call; the mask accepts either. m_EnterDown keeps
                // the previous tick's high bit, so a held Alt+Enter is reported once.
                ushort keyFlag = 0x8001;
                ushort state;

                try
                {
                    // Only Alt alone matches; Alt together with Ctrl or Shift does not.
                    if (Control.ModifierKeys == Keys.Alt)
                    {
                        // Check State _Enter
                        state = GetAsyncKeyState((int)Keys.Enter);

                        // Report a hit.
                        if ((state & keyFlag) > 0 && !m_EnterDown)
                        {
                            // Controls may only be touched on their own thread, so the toggle is
                            // posted to the UI thread instead of run here.
                            this.BeginInvoke(new MethodInvoker(FullScreenWindow));
                        }
                    }
                    else
                    {
                        // Reading Enter even without Alt consumes its pressed-since-last-call bit,
                        // so an Enter pressed alone is not reported when Alt comes later. It also
                        // keeps m_EnterDown current, so an Enter already held before Alt fires
                        // nothing.
                        state = GetAsyncKeyState((int)Keys.Enter);
                    }
                    // Trace: on tick one, Alt and Enter are down and m_EnterDown is false, so the
                    // toggle fires and m_EnterDown becomes true. On tick two both are still down,
                    // so nothing fires. After Enter is released, the next tick clears m_EnterDown.
                    m_EnterDown = (state & 0x8000) != 0;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns null when there is no tab control, no selection, or a selected tab that is not a
        /// WindowTabPage, or when reading throws.
        /// </summary>
        protected WindowTabPage SelectedWindowTabPage
        {
            get 
            {
                try
                {
                    if (m_TabControl != null)
                    {
                        if (m_TabControl.SelectedIndex >= 0)
                        {
                            return m_TabControl.SelectedTab as WindowTabPage;
                        }
                    }
                }
                catch
                {
                }
                return null;
            }
        }

        protected void OnActiveWindowChange()
        {
            if (m_ActivWindowChanged != null)
                m_ActivWindowChanged.Invoke(this, EventArgs.Empty);
        }
        public ZalmeDor.GUI.IWorkspaceDialog CreateDialog(ZalmeDor.GUI.IDialogContent dialogContent)
        {
            return new WorkspaceDialog(dialogContent);
        }

        #region Component Designer generated code
        /// <summary>
        /// The timer is stopped whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            StopTimer();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Controls added earlier sit in front and dock later, so pnlLeft docks left first and
		/// pnlRight fills the rest. The undocked logo covers pnlLeft's 45-pixel top padding. Inside
		/// pnlRight, the tab control, added first, covers the label whenever it is visible.
		/// </summary>
		private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.m_PadHost = new ZalmeDor.Workspace.Pad.PadHost();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.m_TabControl = new calreNia.TabControl.oXTabControl();
            this.toolStrip1 = new ZalmeDor.GUI.wsAddinToolStrip();
            this.lblDescName = new System.Windows.Forms.Label();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.m_PadHost);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 45, 0, 0);
            this.pnlLeft.Size = new System.Drawing.Size(200, 517);
            this.pnlLeft.TabIndex = 0;
            // 
            // m_PadHost
            // 
            this.m_PadHost.AutoScroll = true;
            this.m_PadHost.BackColor = System.Drawing.Color.Transparent;
            this.m_PadHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PadHost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_PadHost.Location = new System.Drawing.Point(0, 45);
            this.m_PadHost.Name = "m_PadHost";
            this.m_PadHost.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.m_PadHost.Size = new System.Drawing.Size(200, 472);
            this.m_PadHost.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 517);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // picBoxLogo
            // 
            this.picBoxLogo.Image = global::ZalmeDor.Workspace.Properties.Resources.oXLogo;
            this.picBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.picBoxLogo.Name = "picBoxLogo";
            this.picBoxLogo.Size = new System.Drawing.Size(200, 42);
            this.picBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxLogo.TabIndex = 3;
            this.picBoxLogo.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.DimGray;
            this.pnlRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlRight.Controls.Add(this.m_TabControl);
            this.pnlRight.Controls.Add(this.toolStrip1);
            this.pnlRight.Controls.Add(this.lblDescName);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(201, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(430, 517);
            this.pnlRight.TabIndex = 2;
            // 
            // m_TabControl
            // 
            this.m_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_TabControl.Location = new System.Drawing.Point(0, 32);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedIndex = 0;
            this.m_TabControl.Size = new System.Drawing.Size(430, 485);
            this.m_TabControl.TabIndex = 0;
            this.m_TabControl.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowDrop = true;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(430, 32);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // lblDescName
            // 
            this.lblDescName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDescName.Font = new System.Drawing.Font("Verdana", 44.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescName.ForeColor = System.Drawing.Color.Gray;
            this.lblDescName.Location = new System.Drawing.Point(0, 431);
            this.lblDescName.Name = "lblDescName";
            this.lblDescName.Size = new System.Drawing.Size(437, 86);
            this.lblDescName.TabIndex = 5;
            this.lblDescName.Text = "welvaLix";
            this.lblDescName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // calreNiaLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.picBoxLogo);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "calreNiaLayout";
            this.Size = new System.Drawing.Size(631, 517);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
