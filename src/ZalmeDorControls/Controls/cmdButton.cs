/*
 * A button that paints its own hover and focus highlights and swaps its background image for a
 * greyed copy when disabled. The Image setter stores the image and runs the EnabledChanged
 * handler, which builds the grey copy lazily and picks the image for the current state. Mouse
 * enter and leave set a hover flag and focus changes invalidate the control, so OnPaintBackground
 * and OnPaint redraw the overlays. Return clicks the button on key down, and PerformClick clicks
 * only while enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    public class cmdButton : Button, IButtonControl
    {
        private ToolTip m_tooltip;

        private Image m_Image;
        private Image m_DisableImage;

        public event EventHandler STR_ID;

        #region Constructor

        public cmdButton()
        {
            this.Text = "";
            this.TabStop = true;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.BackgroundImageLayout = ImageLayout.Center;
            // Unsubscribed in Dispose.
            this.EnabledChanged += new EventHandler(cmdButton_EnabledChanged);
            this.AutoSize = false;
        }

        protected override void Dispose(bool disposing)
        {
            this.EnabledChanged -= new EventHandler(cmdButton_EnabledChanged);
            base.Dispose(disposing);
        }

        private void cmdButton_EnabledChanged(object sender, EventArgs e)
        {
            Console.WriteLine(this.Handle);
            // The grey copy is built once per image; the Image setter resets it to null so that a
            // new image gets a fresh copy.
            if (m_DisableImage == null && m_Image != null)
            {
                // Same size as the source, drawn with ControlPaint.DrawImageDisabled on a
                // transparent background; only the Graphics object is disposed, and the bitmap is
                // kept for reuse.
                m_DisableImage = new Bitmap(m_Image.Width, m_Image.Height);
                Graphics g = Graphics.FromImage(m_DisableImage);
                ControlPaint.DrawImageDisabled(g, m_Image, 0, 0, Color.Transparent);
                g.Dispose();
                g = null;
            }
            if (this.Enabled) this.BackgroundImage = m_Image;
            else this.BackgroundImage = m_DisableImage;
        }

        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
            
                this.BackgroundImage = m_Image;
                m_DisableImage = null;
                // The handler ignores its arguments, so it is called directly to build the grey
                // copy and choose the image that matches the current Enabled state.
                cmdButton_EnabledChanged(null,null);
            }
        }
        #endregion Constructor

        #region private members
        /// <summary>
        /// True between mouse enter and mouse leave; OnPaintBackground reads it to draw the hover
        /// overlay.
        /// </summary>
        private bool MouseIN;
        #endregion

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            MouseIN = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseIN = false;
            this.Invalidate();
        }
        
        /// <summary>
        /// Alpha values from 0 to 255; the gradients run from this alpha at the top to a third of
        /// it at the bottom, 125 to 41 by integer division.
        /// </summary>
        private int m_FocusOpacity = 125;
        private int m_OverOpacity = 125;

        private Color m_FocusColor = Color.Orange;
        private Color m_OverColor = Color.Orange;
        
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            if (MouseIN)
            {
                int A = m_OverOpacity;
                Color col = m_OverColor;
                System.Drawing.Drawing2D.LinearGradientBrush brush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    Color.FromArgb(A, col), Color.FromArgb(A / 3, col),
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                // The base background is painted first, so the semi-transparent gradient and the
                // solid border lie on top of it.
                base.OnPaintBackground(e);
                e.Graphics.FillRectangle(brush, rect);
                brush.Dispose();
                ControlPaint.DrawBorder(e.Graphics, rect, m_OverColor, ButtonBorderStyle.Solid);
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after the base paint, so the overlay covers the text and image; a disabled
            // button never shows it.
            if (this.Focused && this.Enabled)
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                int A = m_FocusOpacity;
                Color col = m_OverColor;
                System.Drawing.Drawing2D.LinearGradientBrush brush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    Color.FromArgb(A, col), Color.FromArgb(A / 3, col), 
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(brush, rect);
                brush.Dispose();
                // Inset by 2 pixels on each side: a 75x23 button gives a 71x19 focus rectangle at
                // (2,2).
                Rectangle rect2 = new Rectangle(2, 2, this.Width - 4, this.Height - 4);
                ControlPaint.DrawFocusRectangle(e.Graphics,rect2);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints so that OnPaint adds or drops the focus overlay.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Space is left to the base button, which clicks on its key up.
            if (e.KeyCode == Keys.Return)
            {
                // Raises Click on key down, so holding Return repeats the click on each
                // auto-repeat key down event.
                this.OnClick(EventArgs.Empty);
            }
        }

        #region IButtonControl members

        protected DialogResult m_DialogResult;
        /// <summary>
        /// Held in m_DialogResult and returned unchanged.
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                return m_DialogResult;
            }
            set
            {
                m_DialogResult = value;
            }
        }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            // A disabled button does nothing here.
            if (this.Enabled)
                this.OnClick(EventArgs.Empty);
        }
        #endregion
    }
}
