/*
 * Stacks pad controls vertically inside a scrolling host. Each control goes into newPanel, an
 * inner panel docked to the top. For each PadControl, the ControlAdded handler subscribes to its
 * Expanded and Collapsed events, and either event restacks that pad and the ones below it. Layout
 * walks newPanel.Controls from the last index down to 0 and gives each pad a margin of PaddingEx.
 * Each pad's width leaves 21 pixels for the vertical scroll bar. newPanel's height is then set to
 * the total, so AutoScroll can scroll the stack.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Workspace.Pad
{
	[Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(System.ComponentModel.Design.IDesigner))]
	public class PadHost : System.Windows.Forms.UserControl
	{
		

		private System.ComponentModel.Container components = null;
		
		public Panel newPanel;

		private Padding m_NormalPadding = new Padding(3, 0, 3, 0);
		private Padding m_ScrolPadding = new Padding(3, 0, 21, 0);

		public PadHost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Without this style, assigning Color.Transparent as BackColor throws, and the layout
            // that hosts this control assigns exactly that.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); 
						
			newPanel = new Panel();
			newPanel.Location = new System.Drawing.Point(0, 0);
			newPanel.Dock = DockStyle.Top;
			this.Controls.Add(newPanel);
			newPanel.ControlAdded += new ControlEventHandler(CollapsingControlAdded);
			
			this.AutoScroll = true;
			this.Padding = m_NormalPadding;
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PadHost
			// 
            this.BackColor = System.Drawing.Color.DimGray;
			this.DoubleBuffered = true;
			this.Name = "PadHost";
			this.Size = new System.Drawing.Size(200, 200);
			this.Load += new System.EventHandler(this.GroupingControl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Trace with PaddingEx 3, pad heights 100 and 50, and a host 200 wide: the first pad gets
		/// Top 3 and curTop becomes 103. The second gets Top 106 and curTop becomes 159. Both pads
		/// get width 200 - 6 - 21 = 173, and newPanel ends 159 tall. Controls that are not
		/// PadControls add no height.
		/// </summary>
		public virtual void RepositionControls()
		{
			if (newPanel != null)
			{
				int curTop = 0;

				if (newPanel.Controls.Count > 0)
					for (int i = newPanel.Controls.Count - 1; i >= 0; i--)
					{
						Control ctrl = newPanel.Controls[i];
						PadControl cp = ctrl as PadControl;
						if (cp != null)
						{
							cp.Left = cp.PaddingEx;
							cp.Top = curTop + cp.PaddingEx;
							curTop += cp.Height + cp.PaddingEx;
							cp.Width = this.Width - 2 * cp.PaddingEx - 21; /// vertical scrol bar
						}
					}
				newPanel.Height = curTop;
			}
		}

		/// <summary>
		/// Starts the running top just above the sender and leaves the sender where it is. Only
		/// indices senderIndex down to 0, the pads below it, are restacked; pads at higher indices
		/// keep their places.
		/// </summary>
		public virtual void RepositionControlsEx(PadControl sender)
		{
			if (newPanel != null)
			{
				int curTop = 0;
				int senderIndex = newPanel.Controls.IndexOf(sender);
				curTop += sender.Top - sender.PaddingEx;
				
				if (newPanel.Controls.Count > 0)
					for (int i = senderIndex; i >= 0; i--)
					{
						Control ctrl = newPanel.Controls[i];
						PadControl cp = ctrl as PadControl;
						if (cp != null)
						{
							cp.Left = cp.PaddingEx;
							if(i != senderIndex) // sender je na mestoto na sopstvenot vrv pomestuvanje, ne najdolu kako drugite
								cp.Top = curTop + cp.PaddingEx;
							curTop += cp.Height + cp.PaddingEx;
							cp.Width = this.Width - 2 * cp.PaddingEx - 21; /// vertical scrol bar
						}
					}
				newPanel.Height = curTop;
			}
		}

		/// <summary>
		/// Subscription happens here, so a PadControl added straight to newPanel is wired too; any
		/// other control triggers a full relayout instead.
		/// </summary>
		public void CollapsingControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
		{
			// subscribe to the CollapsingControl events (only CollapsingControls!)
			PadControl cp = e.Control as PadControl;
			if (cp != null)
			{
				cp.Expanded += new PadControl.ExpandedEventHandler(CollapsingControlCoordinator);
				cp.Collapsed += new PadControl.CollapsedEventHandler(CollapsingControlCoordinator);
			}
			else
			{
				RepositionControls();
			}
		}

		/// <summary>
		/// A new delegate instance removes the earlier one because delegates compare equal by
		/// target and method.
		/// </summary>
		public void RemoveCollapsingControl(PadControl cp)
		{
			if (cp != null)
			{
				cp.Expanded -= new PadControl.ExpandedEventHandler(CollapsingControlCoordinator);
				cp.Collapsed -= new PadControl.CollapsedEventHandler(CollapsingControlCoordinator);
			}
		}

		private void CollapsingControlExpanded(object sender, ColapsingEventArgs e)
		{
			// collapse all PadControls except the expanded one if AutoClose is set
			foreach (Control ctrl in this.Controls)
			{
				PadControl cp = ctrl as PadControl;
				if ((cp != null) && ((sender != cp) && (cp.AutoClose)))
				{
					cp.Collapse();
				}		
			}
		}

		protected virtual void CollapsingControlCoordinator(object sender, ColapsingEventArgs e)
		{
			RepositionControlsEx((sender as PadControl));
		}

	
		private void GroupingControl_Load(object sender, System.EventArgs e)
		{
		}
	
		/// <summary>
		/// BringToFront moves the new pad to index 0, and layout runs from the last index, so pads
		/// appear top to bottom in the order they were added.
		/// </summary>
		public void AddPadControl(PadControl padControl)
		{
			newPanel.Controls.Add(padControl);
			padControl.Dock = DockStyle.Top;
			padControl.BackColor = System.Drawing.Color.Transparent;	// da se prozrae groupingControl-ot
			padControl.Expand();
			padControl.BringToFront();
		}

		/// <summary>
		/// The null check matters because InitializeComponent's Size assignment raises a resize
		/// before the constructor creates newPanel.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize (e);
			if (newPanel != null)
			{
				newPanel.Width = this.Width;
				RepositionControls();
			}
		}
	}
}
