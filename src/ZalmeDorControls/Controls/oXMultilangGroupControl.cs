/*
 * Draws a GroupBox entirely by its own code. The constructor switches on user painting with double
 * buffering, and OnPaint then does all the drawing. OnPaint clears to BackColor, draws the title
 * area as either a filled bar with a border or a separator line, draws the outer frame, and draws
 * the caption inside the title area. The caption is taken from Language.GetString when STR_ID is
 * set and again when the control is created. The appearance setters call Invalidate, so the next
 * paint uses the new values.
 */
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.oXMultiLang;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Title layout of oXMultilangGroupControl.
    /// </summary>
    public enum TitleBoxAligment
    {
        /// <summary>The caption on the plain title area.</summary>
        Left,
        /// <summary>The caption on a filled bar with a border.</summary>
        BarBorder
    }

    /// <summary>
    /// A group box with a painted title area TitleHeight pixels high. The caption is the language
    /// string for STR_ID; an empty STR_ID keeps Text.
    /// </summary>
    public class oXMultilangGroupControl : GroupBox
    {
        private string m_STR_ID = "";
        private StringAlignment m_TextAlignment = StringAlignment.Near;
        private StringAlignment m_TextLineAlignment = StringAlignment.Center;
        private TitleBoxAligment m_TitleAligment = TitleBoxAligment.Left;
        private int m_TitleHeight = 25;

        public oXMultilangGroupControl()
        {
            // With UserPaint and AllPaintingInWmPaint the base GroupBox frame and caption are not
            // drawn. ResizeRedraw repaints the whole control on resize, so the frame drawn at
            // Width-1 and Height-1 follows the new size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public string STR_ID
        {
            get { return m_STR_ID; }
            set
            {
                m_STR_ID = value;
                ApplyText();
            }
        }

        /// <summary>
        /// The same key as STR_ID.
        /// </summary>
        public string STRING_ID
        {
            get { return STR_ID; }
            set { STR_ID = value; }
        }

        public StringAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set { m_TextAlignment = value; Invalidate(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return m_TextLineAlignment; }
            set { m_TextLineAlignment = value; Invalidate(); }
        }

        public TitleBoxAligment TitleAligment
        {
            get { return m_TitleAligment; }
            set { m_TitleAligment = value; Invalidate(); }
        }

        public int TitleHeight
        {
            get { return m_TitleHeight; }
            set { m_TitleHeight = value; Invalidate(); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Applying the key again after the handle exists replaces any Text that was assigned
            // after STR_ID.
            ApplyText();
        }

        private void ApplyText()
        {
            // A null or empty key leaves Text as it is.
            if (!string.IsNullOrEmpty(m_STR_ID))
                this.Text = Language.GetString(m_STR_ID);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            // The width is Width-1 so that DrawRectangle, which covers width+1 pixels, ends on the
            // last column.
            Rectangle title = new Rectangle(0, 0, this.Width - 1, m_TitleHeight);
            if (m_TitleAligment == TitleBoxAligment.BarBorder)
            {
                using (Brush bar = new SolidBrush(SystemColors.ControlDark))
                    e.Graphics.FillRectangle(bar, title);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, title);
            }
            else
            {
                // The separator lies on the bottom row of the title area: y = 24 for the default
                // height of 25.
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, m_TitleHeight - 1, this.Width, m_TitleHeight - 1);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);

            using (StringFormat format = new StringFormat())
            using (Brush text = new SolidBrush(this.ForeColor))
            {
                format.Alignment = m_TextAlignment;
                format.LineAlignment = m_TextLineAlignment;
                // Insets the text 4 pixels on each side only horizontally. For a 200-pixel control
                // the 199-wide title becomes 191 wide starting at x = 4, so TextLineAlignment
                // still centres within the full TitleHeight.
                title.Inflate(-4, 0);
                e.Graphics.DrawString(this.Text, this.Font, text, title, format);
            }
        }
    }
}
