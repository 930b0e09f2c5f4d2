/*
 * Draws tabs owner-drawn so that the selected tab shows a drawn cross to the right of its caption,
 * and raises CloseSelectedTab when the mouse is released inside that cross. GlyphBounds is used
 * both for drawing and for the hit test, so the clickable area is exactly where the cross is
 * drawn. The hiding SelectedIndex property drops non-negative indexes while the control has no
 * pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace calreNia.TabControl
{
    /// <summary>
    /// Tabs with a close glyph on the selected tab; a click on it raises CloseSelectedTab.
    /// </summary>
    public class oXTabControl : System.Windows.Forms.TabControl
    {
        private const int GlyphSize = 10;

        public event EventHandler CloseSelectedTab;

        public oXTabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            // The horizontal padding of 14 widens each tab, which leaves room for the cross after
            // the caption.
            this.Padding = new Point(14, 3);
        }

        /// <summary>
        /// An index past the end is ignored while there are no pages, as the designer sets 0 on
        /// an empty control.
        /// </summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (TabCount == 0 && value >= 0)
                    return;
                base.SelectedIndex = value;
            }
        }

        private Rectangle GlyphBounds(int index)
        {
            Rectangle tab = GetTabRect(index);
            // The cross sits 4 pixels from the tab's right edge and is centred vertically. For
            // example, a tab with Right 100, Top 0 and Height 20 gives x = 100 - 10 - 4 = 86, y =
            // (20 - 10) / 2 = 5, and a 10 by 10 square.
            return new Rectangle(tab.Right - GlyphSize - 4, tab.Top + (tab.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            Rectangle tab = GetTabRect(e.Index);
            // The caption box ends at tab.Right - 14, which is the cross's left edge, so long
            // captions are cut with an ellipsis before the cross rather than drawn under it.
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, new Rectangle(tab.X + 2, tab.Y, tab.Width - GlyphSize - 6, tab.Height),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (e.Index == base.SelectedIndex)
            {
                Rectangle g = GlyphBounds(e.Index);
                using (Pen pen = new Pen(Color.DimGray, 2))
                {
                    e.Graphics.DrawLine(pen, g.Left, g.Top, g.Right, g.Bottom);
                    e.Graphics.DrawLine(pen, g.Right, g.Top, g.Left, g.Bottom);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only the selected tab's cross is hit-tested, so a release over the same spot on
            // another tab raises nothing.
            if (base.SelectedIndex >= 0 && GlyphBounds(base.SelectedIndex).Contains(e.Location) && CloseSelectedTab != null)
                CloseSelectedTab(this, EventArgs.Empty);
        }
    }
}
