/*
 * Builds a collapsible box whose header label switches the height between the header alone and the
 * header plus the pad's remembered height, raising Expanded or Collapsed after each change.
 * Whether the box is open is read back from its height, so no separate flag is kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;

namespace ZalmeDor.Workspace.Pad
{
    public class ColapsingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A collapsible box: a header with the pad's title over the pad. A click on the header
    /// expands or collapses it.
    /// </summary>
    public class PadControl : UserControl
    {
        public delegate void ExpandedEventHandler(object sender, ColapsingEventArgs e);
        public delegate void CollapsedEventHandler(object sender, ColapsingEventArgs e);

        public event ExpandedEventHandler Expanded;
        public event CollapsedEventHandler Collapsed;

        private const int HeaderHeight = 24;
        private Label m_Header = new Label();
        private Control m_Pad;
        /// <summary>
        /// Taken from the pad before it is docked; it stays 0 when the content is not a Control, so
        /// Expand then leaves the box at header height.
        /// </summary>
        private int m_PadHeight;

        public PadControl(IPadContent padContent)
        {
            m_Pad = padContent as Control;
            BasePadContent basePad = padContent as BasePadContent;

            m_Header.Text = basePad != null ? oXMultiLang.Language.GetString(basePad.STR_ID) : string.Empty;
            m_Header.Dock = DockStyle.Top;
            m_Header.Height = HeaderHeight;
            m_Header.TextAlign = ContentAlignment.MiddleLeft;
            m_Header.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            m_Header.ForeColor = Color.White;
            m_Header.BackColor = Color.SteelBlue;
            m_Header.Cursor = Cursors.Hand;
            m_Header.Click += delegate { if (IsExpanded) Collapse(); else Expand(); };

            if (m_Pad != null)
            {
                // The pad's own height is kept, as filling the box resizes it.
                m_PadHeight = m_Pad.Height;
                m_Pad.Dock = DockStyle.Fill;
                // Added before the header, so the header sits lower in the z-order and is docked
                // first at the top, and the filled pad gets only the space below it.
                this.Controls.Add(m_Pad);
            }
            this.Controls.Add(m_Header);
            this.Height = HeaderHeight;
        }

        public int PaddingEx
        {
            get { return 3; }
        }

        public bool AutoClose
        {
            get { return false; }
        }

        private bool IsExpanded
        {
            // For a pad 100 high, Expand sets 24 + 100 = 124 and this is true; any height above 24
            // set from outside also counts as open.
            get { return this.Height > HeaderHeight; }
        }

        public void Expand()
        {
            this.Height = HeaderHeight + m_PadHeight;
            if (Expanded != null)
                Expanded(this, new ColapsingEventArgs());
        }

        public void Collapse()
        {
            this.Height = HeaderHeight;
            if (Collapsed != null)
                Collapsed(this, new ColapsingEventArgs());
        }
    }
}
