/*
 * A picture box that shows a parcel image and lets the user outline the parcel as a polygon with
 * mouse clicks. SetParcela supplies the image and any stored outline, StartDrawing clears the
 * points and begins collecting clicks, and EndDrawing stops collecting and burns the outline into
 * a copy of the image. While drawing, OnPaint draws the outline in control coordinates and
 * OnMouseMove adds a dashed guide line to the cursor. DrawPointsOnImage scales the points by
 * KoeficientZoom into image coordinates and paints them onto a fresh clone of the original. The
 * original image itself is never drawn on.
 */
namespace welvaLix.KatastarskiParceli
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ZalmeDor.Controls;

    /// <summary>
    /// Parcela box showing the image that can be drawn upon - represents the parcel on the picture
    /// </summary>
    public class ParcelaBox : PictureBox
    {
        #region Members

        /// <summary>
        /// The brush and both pens are created in the constructor. The colour and width setters
        /// recreate them, disposing the old ones first.
        /// </summary>
        private Brush m_ParcelaBrush;
        private Pen m_ParcelaPen;
        private Pen m_TempPen;
        /// <summary>
        /// These are the outline vertices in control (mouse) coordinates. They are scaled only in
        /// the copy that DrawPointsOnImage makes.
        /// </summary>
        private List<Point> m_Points = new List<Point>();
        /// <summary>
        /// An alpha of 100 out of 255 keeps the fill see-through, so the image shows under the
        /// parcel.
        /// </summary>
        private Color m_ParcelaFillColor = Color.FromArgb(100, Color.Turquoise);
        private Color m_ParcelaOutlineColor = Color.Yellow;
        private float m_OutlineWidth = 2.0f;
        /// <summary>
        /// m_OriginalImage is the clean source, and m_WorkingImage is the disposable copy that is
        /// drawn on and shown.
        /// </summary>
        protected Image m_OriginalImage;
        protected Image m_WorkingImage;

        #endregion

        protected bool m_Drawing = false;
        /// <summary>
        /// This is the factor from control to image coordinates. It starts at 0, so unless it is
        /// set, every scaled point lands at (0,0).
        /// </summary>
        private float m_Koeficient;
        #region Box Operations
        /// <summary>
        /// Sets the original Image and original points that will be shown on the image
        /// </summary>
        /// <param name="img"></param>
        /// <param name="Points"></param>
        public void SetParcela(Image img, Point[] Points)
        {
            if (m_OriginalImage != null)
            {
                this.m_OriginalImage = null;
            }

            m_OriginalImage = img;

            // With no image, InitialImage is used instead. If that is also null, DrawPointsOnImage
            // returns without changing the shown image.
            if (img == null)
            {
                m_OriginalImage = this.InitialImage;
            }

            m_Points.Clear();
            if (Points != null)
            {
                m_Points.AddRange(Points);
            }

            // The supplied points are drawn at once, so a stored outline appears without going
            // through StartDrawing.
            DrawPointsOnImage();
        }
        /// <summary>
        /// Starts drawing on the Picture Box
        /// </summary>
        public void StartDrawing()
        {
            // Drawing cannot start until SetParcela has provided an image.
            if (m_OriginalImage == null)
                return;

            if (m_WorkingImage != null)
            {
                m_WorkingImage.Dispose();
            }

            // Showing a clean clone hides the outline burned in earlier while the new one is being
            // collected.
            m_WorkingImage = (Image)m_OriginalImage.Clone();
            this.Image = m_WorkingImage;

            this.m_Drawing = true;
            // Clearing the points makes a new drawing replace the old outline rather than extend
            // it.
            this.m_Points.Clear();
        }

        /// <summary>
        /// Ends the drawing
        /// </summary>
        public void EndDrawing()
        {
            m_Drawing = false;

            // With m_Drawing false, this repaint leaves out the live overlay from OnPaint before
            // the outline is burned into the image.
            this.Refresh();

            DrawPointsOnImage();

        }


        #endregion


        #region Overrided Events

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (m_Drawing == true)
            {
                this.Cursor = Cursors.Cross;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Refresh wipes the dashed guide line, which was drawn outside OnPaint and would
            // otherwise stay on screen.
            this.Cursor = Cursors.Arrow;

            this.Refresh();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (m_Drawing == false)
                return;

            // Points are stored exactly as clicked, in control coordinates.
            m_Points.Add(new Point(e.X,e.Y));

            this.Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_Drawing)
            {
                if (m_Points.Count > 0)
                {
                    // Refresh first repaints the control and the outline so far, which erases the
                    // previous guide. The dashed line from the last point to the cursor is then
                    // drawn straight onto the screen.
                    Graphics gdi = CreateGraphics();

                    this.Refresh();

                    gdi.DrawLine(m_TempPen, m_Points[m_Points.Count - 1], new Point(e.X,e.Y));
                    gdi.Dispose();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;


            // One point draws nothing, two draw a single segment, and three or more draw a closed,
            // filled polygon; for example, clicks at (10,10), (50,10) and (30,40) give a filled
            // triangle.
            if (m_Drawing && m_Points.Count > 1)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                if (m_Points.Count > 2)
                {
                    path.AddPolygon(m_Points.ToArray());
                    path.CloseFigure();

                    pe.Graphics.DrawPath(m_ParcelaPen, path);
                    pe.Graphics.FillPath(m_ParcelaBrush,path);

                }
                else
                {
                    pe.Graphics.DrawLine(m_ParcelaPen, m_Points[0], m_Points[1]);
                }

                path.Dispose();
            }
            
        }

        #endregion

        #region DrawParcela
        private void DrawPointsOnImage()
        {
            if (m_OriginalImage == null)
            {
                return;
            }

            if (m_WorkingImage != null)
            {
                m_WorkingImage.Dispose();
            }

            m_WorkingImage = (Image)m_OriginalImage.Clone();

            // This follows the same rule as OnPaint: fewer than two points leave the clone without
            // any outline.
            if (m_WorkingImage != null && m_Points.Count > 1)
            {

                Point[] arr = m_Points.ToArray();
                

                // Only a copy is scaled, so m_Points stays in control coordinates. With
                // KoeficientZoom 2.5, a click at (100,40) becomes (250,100) on the image.
                for (int i = 0; i < arr.Length; i++)
			    {
                    arr[i].X 
                        = Convert.ToInt32(arr[i].X * this.KoeficientZoom);

                    arr[i].Y
                        = Convert.ToInt32(arr[i].Y * this.KoeficientZoom);
			    }

                Graphics gdi = Graphics.FromImage(m_WorkingImage);
                gdi.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                if (m_Points.Count > 2)
                {
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    path.AddPolygon(arr);
                    path.CloseFigure();
                    gdi.DrawPath(m_ParcelaPen, path);

                    gdi.FillPath(m_ParcelaBrush, path);
                    path.Dispose();
                }
                else
                {
                    gdi.DrawLine(m_ParcelaPen, arr[0], arr[1]);
                }
                gdi.Dispose();
            }

            // The clone is shown even when there are fewer than two points, so SetParcela with no
            // points shows the clean image.
            this.Image = m_WorkingImage;
        }
        #endregion



        

        #region Properties
        public Color ParcelaFillColor
        {
            get { return m_ParcelaFillColor; }
            // Each setter replaces its brush or pen and redraws the image at once, so the change
            // shows without calling EndDrawing.
            set 
            {
                m_ParcelaFillColor = value;

                if (m_ParcelaBrush != null)
                {
                    m_ParcelaBrush.Dispose();
                }

                m_ParcelaBrush = new SolidBrush(m_ParcelaFillColor);

                this.DrawPointsOnImage();
            }
        }

        public Color ParcelaOutlineColor
        {
            get { return m_ParcelaOutlineColor; }
            set 
            { 
                m_ParcelaOutlineColor = value;
                if (m_ParcelaPen != null)
                {
                    m_ParcelaPen.Dispose();
                }
                // The pen is rebuilt from both stored values, so the colour setter and the width
                // setter each keep the other's setting.
                m_ParcelaPen = new Pen(m_ParcelaOutlineColor, this.m_OutlineWidth);

                this.DrawPointsOnImage();
            }
        }

        public float ParcelaOutlineWidth
        {
            get { return m_OutlineWidth; }
            set 
            { 
                m_OutlineWidth = value;
                if (m_ParcelaPen != null)
                {
                    m_ParcelaPen.Dispose();
                }
                m_ParcelaPen = new Pen(m_ParcelaOutlineColor, this.m_OutlineWidth);

                this.DrawPointsOnImage();
            }
        }

        public Point[] LinePoints
        {
            // Returns a copy in control coordinates, not scaled by KoeficientZoom. Changing the
            // returned array does not affect the box.
            get { return m_Points.ToArray(); }
        }

        public bool IsDrawing
        {
            get { return m_Drawing; }
        }
        #endregion

        

        public float KoeficientZoom
        {
            get { return m_Koeficient; }
            set { m_Koeficient = value; }
        }

        #region Initialize and Dispose

        private System.ComponentModel.IContainer components = null;

        public ParcelaBox()  
            :base()
        {
            this.InitializeComponent();

            m_ParcelaBrush = new SolidBrush(m_ParcelaFillColor);
            m_ParcelaPen = new Pen(m_ParcelaOutlineColor, m_OutlineWidth);
            // The dashed blue pen is used only for the guide line from the last point to the
            // cursor.
            m_TempPen = new Pen(Color.Blue, 2.0f);
            m_TempPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        /// <summary>
        /// Disposes the brush, both pens and the working image. m_OriginalImage is not disposed
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }


            if (disposing)
            {
                if (m_ParcelaBrush != null)
                {
                    m_ParcelaBrush.Dispose();
                }

                if (m_ParcelaPen != null)
                {
                    m_ParcelaPen.Dispose();
                }

                if (m_WorkingImage != null)
                {
                    m_WorkingImage.Dispose();
                }

                if (m_TempPen != null)
                {
                    m_TempPen.Dispose();
                }
            }
            



            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        
    }
}
