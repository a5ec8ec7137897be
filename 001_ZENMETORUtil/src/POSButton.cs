/*
 * Draws a Windows Forms button with rounded corners when usepos is on and FlatStyle is Standard or
 * Popup, and otherwise uses the stock Button painting. In that mode OnPaint draws fixed layers in
 * order: background, highlight, image, text, then outline. Each layer uses the same rounded path
 * of CornerRadius, and OnPaint also sets the control's Region to that path so nothing outside the
 * corners is shown; OnResize rebuilds the Region. The mouse down and up handlers share
 * mButtonState, which the highlight layer reads. When IMGLOCK is false they also swap
 * BackgroundImage to CImage and back through m_orgback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ZENMETOR.Util
{
    public class POSButton : Button
    {
        /// <summary>
        /// Press state read by the drawing methods; the handlers in this class assign only None and
        /// Pressed.
        /// </summary>
        private enum State
        {
            None,
            Hover,
            Pressed
        }

        #region Variables

        private object m_TagEx;
        /// <summary>
        /// Image shown as BackgroundImage while the mouse is held down; used only when m_imglock is
        /// false.
        /// </summary>
        private Image m_image;
        /// <summary>
        /// Holds the BackgroundImage saved at mouse down so that mouse up can restore it.
        /// </summary>
        private Image m_orgback;
        /// <summary>
        /// True by default, which turns the background swap off.
        /// </summary>
        private bool m_imglock = true;

        /// <summary>
        /// Radius in pixels shared by every rounded path here: the Region, the fills, the clip and
        /// the outline.
        /// </summary>
        int CornerRadius = 3;
        State mButtonState = State.None;

        /// <summary>
        /// Off by default, so a new button paints like a plain Button until usepos is set.
        /// </summary>
        private bool m_usepos = false;

        #endregion

        #region Constructor

        public POSButton()
        {
            // Attaches the MouseDown and MouseUp handlers that drive the pressed state and the
            // image swap.
            InitializeComponent();

            // UserPaint routes drawing through OnPaint, DoubleBuffer with AllPaintingInWmPaint
            // paints off screen in one pass, and SupportsTransparentBackColor allows a BackColor
            // with alpha below 255.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);

            this.BackColor = Color.FromKnownColor(KnownColor.Control);
        }

        #endregion

        #region Paint Related

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;

            // The custom look applies only when usepos is true and FlatStyle is Standard or Popup;
            // Flat and System fall through to the stock painting.
            if ((FlatStyle != FlatStyle.Flat && FlatStyle != FlatStyle.System) && usepos)
            {
                pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                //NOTE THAT THE DRAWING ORDER MATTERS
                DrawBackground(g);
                // DrawHighlight fills the face, the background image and the press wash again, so
                // image and text must come after it and the outline last to sit on top of every
                // fill.
                DrawHighlight(g);
                DrawImage(g);
                DrawText(g);
                DrawOuterStroke(g);

                // The Region is reset on each paint to the rounded path of the current client
                // size, which clips the window itself, so corner pixels are neither drawn nor hit
                // by the mouse.
                Rectangle newRect = this.ClientRectangle;
                using (GraphicsPath gp = RoundRect(newRect, CornerRadius))
                {
                    this.Region = new Region(gp);
                }
            }
            else
            {
                base.OnPaint(pevent);

                // In the stock branch, a disabled button with a background image gets a white
                // overlay at alpha 100 of 255 (about 39 percent), which lightens it.
                if (this.Enabled == false && this.BackgroundImage != null)
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(100, Color.FromKnownColor(KnownColor.White))))
                        g.FillRectangle(b, this.ClientRectangle);
            }

        }

        protected override void OnResize(EventArgs e)
        {
            // Same test as OnPaint; in POS mode the Region is rebuilt for the new size and
            // base.OnResize is not called, so Resize event handlers don't run for this control.
            if ((FlatStyle != FlatStyle.Flat && FlatStyle != FlatStyle.System) && usepos)
            {
                Rectangle rect = this.ClientRectangle;
                using (GraphicsPath gp = RoundRect(rect, CornerRadius))
                {
                    this.Region = new Region(gp);
                }
            }
            else
                base.OnResize(e);
        }

        /// <summary>
        /// The mouse and focus overrides call the base methods. Invalidate then runs, so a
        /// repaint happens on each transition.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Extra caller-defined value next to Tag; nothing in this class reads it.
        /// </summary>
        [Category("POSProperty"), Description("Tag Extension")]
        public object TagEx
        {
            get { return m_TagEx; }
            set { m_TagEx = value; }
        }

        /// <summary>
        /// When false, MouseDown swaps BackgroundImage to CImage and MouseUp puts the saved image
        /// back.
        /// </summary>
        [Category("POSProperty"), Description("Image Lock")]
        public bool IMGLOCK
        {
            get { return m_imglock; }
            set { m_imglock = value; }
        }
        
        /// <summary>
        /// Only used when IMGLOCK is false; a null value clears the background while the button is
        /// held.
        /// </summary>
        [Category("POSProperty"), Description("Clicked Image")]
        public Image CImage
        {
            get { return m_image; }
            set { m_image = value; }
        }

        /// <summary>
        /// Read at each paint and resize; setting it doesn't invalidate, so the change shows at the
        /// next repaint.
        /// </summary>
        [Category("POSProperty"), Description("Use POS Style")]
        public bool usepos
        {
            get { return m_usepos; }
            set { m_usepos = value; }
        }

        /// <summary>
        /// Pen color of the rounded outline drawn by DrawOuterStroke.
        /// </summary>
        Color strokeColor = Color.Black;
        public Color StrokeColor
        {
            get { return strokeColor; }
            set
            {
                // Unlike the other properties, this setter invalidates so a new color shows at
                // once.
                strokeColor = value;
                Invalidate();
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Builds a rounded rectangle from straight edges and Bezier corners, each with its own
        /// radius: r1 top left, r2 top right, r3 bottom right, r4 bottom left. It goes clockwise
        /// from the left edge just below the top-left corner and ends back at that point; a radius
        /// of 0 gives a square corner.
        /// </summary>
        GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            float x = r.X;
            float y = r.Y;
            float w = r.Width;
            float h = r.Height;
            GraphicsPath gp = new GraphicsPath();

            gp.AddBezier(x, y + r1, x, y, x + r1, y, x + r1, y);
            gp.AddLine(x + r1, y, x + w - r2, y);
            gp.AddBezier(x + w - r2, y, x + w, y, x + w, y + r2, x + w, y + r2);
            gp.AddLine(x + w, y + r2, x + w, y + h - r3);
            gp.AddBezier(x + w, y + h - r3, x + w, y + h, x + w - r3, y + h, x + w - r3, y + h);
            gp.AddLine(x + w - r3, y + h, x + r4, y + h);
            gp.AddBezier(x + r4, y + h, x, y + h, x, y + h - r4, x, y + h - r4);
            gp.AddLine(x, y + h - r4, x, y + r1);

            return gp;
        }

        /// <summary>
        /// Builds the rounded path from four quarter arcs in square boxes of side 2 × cornerRadius
        /// at the corners, traced clockwise from the top left. GraphicsPath joins consecutive arcs
        /// with straight edges, and CloseFigure adds the left edge. Example: a 100×40 rectangle
        /// with radius 3 gives 6×6 boxes at (0,0), (94,0), (94,34) and (0,34).
        /// </summary>
        GraphicsPath RoundRect(Rectangle baseRect, int cornerRadius)
        {
            int dia = cornerRadius * 2;

            //create a path and add the 4 bounding curves for the corners of the button
            GraphicsPath roundRect = new GraphicsPath();
            Rectangle tl = new Rectangle(baseRect.Left, baseRect.Top, dia, dia);
            Rectangle tr = new Rectangle(baseRect.Right - dia, baseRect.Top, dia, dia);
            Rectangle bl = new Rectangle(baseRect.Left, baseRect.Bottom - dia, dia, dia);
            Rectangle br = new Rectangle(baseRect.Right - dia, baseRect.Bottom - dia, dia, dia);

            roundRect.AddArc(tl, 180, 90);
            roundRect.AddArc(tr, 270, 90);
            roundRect.AddArc(br, 0, 90);
            roundRect.AddArc(bl, 90, 90);
            roundRect.CloseFigure();
            return roundRect;
        }

        /// <summary>
        /// Splits a ContentAlignment into its vertical part (LineAlignment) and horizontal part
        /// (Alignment); for example, BottomRight gives Far and Far, and MiddleLeft gives Center and
        /// Near.
        /// </summary>
        StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            //StringFormat's constructor takes a StringFormatFlags enum that has various flags to customize rendering,
            //but im not using this.
            StringFormat sf = new StringFormat();

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    break;
            }

            return sf;
        }

        void DrawOuterStroke(Graphics g)
        {
            // Reached only from the POS branch of OnPaint, where FlatStyle is never Flat, so this
            // test passes there; the same holds in DrawBackground and DrawHighlight.
            if (FlatStyle != FlatStyle.Flat || mButtonState != State.None)
            {
                Rectangle rect = this.ClientRectangle;

                // Shrinks by one pixel because a one-pixel pen on the full client rectangle would
                // put the right and bottom edges at x = Width and y = Height, outside the drawable
                // pixels; a 100×40 button is stroked on 99×39.
                rect.Width -= 1;
                rect.Height -= 1;

                using (GraphicsPath gp = RoundRect(rect, CornerRadius))
                using (Pen p = new Pen(strokeColor))
                {
                    g.DrawPath(p, gp);
                }
            }
        }

        void DrawBackground(Graphics g)
        {
            if (FlatStyle != FlatStyle.Flat || mButtonState != State.None)
            {
                int alpha = mButtonState == State.Pressed ? 100 : 0;
                Rectangle rect = this.ClientRectangle;

                using (GraphicsPath gp = RoundRect(rect, CornerRadius))
                {
                    using (SolidBrush b = new SolidBrush(this.BackColor))
                    {
                        g.FillPath(b, gp);
                    }

                    // The background image is stretched to the client rectangle and clipped to the
                    // rounded path, so its square corners don't show past the rounded fill.
                    SetClip(g);

                    if (this.BackgroundImage != null)
                    {
                        g.DrawImage(this.BackgroundImage, ClientRectangle);
                    }
                    // ResetClip must follow SetClip here, or every later layer would stay clipped
                    // to this path.
                    g.ResetClip();

                    // Vertical gradient from the system Control color at the top to BackColor at
                    // the bottom, filled over the rounded path.
                    using (LinearGradientBrush lb = new LinearGradientBrush(ClientRectangle,
                        Color.FromKnownColor(KnownColor.Control),
                        this.BackColor, LinearGradientMode.Vertical))
                    {
                        g.FillPath(lb, gp);
                    }
                }
            }
        }

        void DrawHighlight(Graphics g)
        {
            if (FlatStyle != FlatStyle.Flat || mButtonState != State.None)
            {
                // alpha is 100 while pressed and 0 otherwise; it is used only when there is a
                // background image, where 0 makes the white fill fully transparent, so only a
                // press shows a wash.
                int alpha = mButtonState == State.Pressed ? 100 : 0;
                System.Drawing.Rectangle fill = new Rectangle(0, 0, Width, Height);
                using (GraphicsPath gp = RoundRect(fill, CornerRadius))
                {
                    using (SolidBrush b = new SolidBrush(this.BackColor))
                    {
                        g.FillPath(b, gp);
                    }

                    SetClip(g);

                    if (this.BackgroundImage != null)
                    {
                        g.DrawImage(this.BackgroundImage, ClientRectangle);
                    }
                    g.ResetClip();

                    // Without a background image the face gets a white-to-BackColor vertical
                    // gradient over the same path.
                    if (this.BackgroundImage == null)
                    {
                        using (LinearGradientBrush lb = new LinearGradientBrush(ClientRectangle,
                            Color.FromKnownColor(KnownColor.White),
                            this.BackColor, LinearGradientMode.Vertical))
                        {
                            g.FillPath(lb, gp);
                        }
                    }
                    else
                    {
                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(alpha,
                            Color.FromKnownColor(KnownColor.White))))
                        {
                            g.FillPath(sb, gp);
                        }
                    }
                }
            }
        }

        void DrawText(Graphics g)
        {
            StringFormat drawFormat = StringFormatAlignment(TextAlign);

            // Text box inset 8 pixels at left and top and 9 at right and bottom: a 100×40 button
            // gives (8, 8, 83, 23), ending at x 91 and y 31.
            Rectangle textRect = new Rectangle(8, 8, Width - 17, Height - 17);

            g.DrawString(Text, Font, new SolidBrush(ForeColor), textRect, drawFormat);
        }

        void DrawImage(Graphics g)
        {
            if (this.Image == null)
                return;

            // Default is the top-left corner with no margin; TopLeft has no case below, so it
            // keeps this rectangle.
            Rectangle drawImageRect = new Rectangle(0, 0, this.Image.Width, this.Image.Height);

            // The other alignments keep the image at its natural size, 8 pixels from the edges it
            // is aligned to, and center by halving with integer division. For a 100-pixel-wide
            // button and a 32-pixel-wide image, centered gives x = 50 - 16 = 34 and right-aligned
            // gives x = 92 - 32 = 60.
            switch (this.ImageAlign)
            {
                case ContentAlignment.TopCenter:
                    drawImageRect = new Rectangle(this.Width / 2 - this.Image.Width / 2, 8, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.TopRight:
                    drawImageRect = new Rectangle((this.Width - 8) - this.Image.Width, 8, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    drawImageRect = new Rectangle(8, this.Height / 2 - this.Image.Height / 2, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    drawImageRect = new Rectangle(this.Width / 2 - this.Image.Width / 2, this.Height / 2 - this.Image.Height / 2, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    drawImageRect = new Rectangle((this.Width - 8) - this.Image.Width, this.Height / 2 - this.Image.Height / 2, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    drawImageRect = new Rectangle(8, (this.Height - 8) - this.Image.Height, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    drawImageRect = new Rectangle(this.Width / 2 - this.Image.Width / 2, (this.Height - 8) - this.Image.Height, this.Image.Width, this.Image.Height);
                    break;
                case ContentAlignment.BottomRight:
                    drawImageRect = new Rectangle((this.Width - 8) - this.Image.Width, (this.Height - 8) - this.Image.Height, this.Image.Width, this.Image.Height);
                    break;
            }

            g.DrawImage(this.Image, drawImageRect);
        }

        /// <summary>
        /// Limits drawing to the rounded client path; callers follow it with ResetClip, as
        /// DrawBackground and DrawHighlight do.
        /// </summary>
        void SetClip(Graphics g)
        {
            Rectangle clip = this.ClientRectangle;
            using (GraphicsPath cp = RoundRect(clip, CornerRadius))
                g.SetClip(cp);
        }
        #endregion

        #region EventAction      

        /// <summary>
        /// Runs for any mouse button. When IMGLOCK is false, the current BackgroundImage is saved
        /// before CImage replaces it, so MouseUp can put it back; only the left button sets Pressed
        /// and repaints.
        /// </summary>
        private void POSButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_imglock)
            {
                m_orgback = this.BackgroundImage;
                this.BackgroundImage = m_image;
            }

            if (e.Button == MouseButtons.Left)
            {
                mButtonState = State.Pressed;
                Invalidate();
            }
        }

        /// <summary>
        /// Restores the saved background on any button release when IMGLOCK is false, and clears
        /// Pressed only when the left button is released.
        /// </summary>
        private void POSButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_imglock)
                this.BackgroundImage = m_orgback;

            if (e.Button == MouseButtons.Left)
            {
                mButtonState = State.None;
                Invalidate();
            }
        }

        #endregion

        #region Designer Function

        /// <summary>
        /// components stays null here because InitializeComponent never creates a container, so
        /// only base.Dispose does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // POSButton
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.POSButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.POSButton_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
