/*
 * Renders the RENRAVEL custom panels and buttons into bitmaps and checks single pixels, showing
 * what each control paints in its corners, body, outline, shadow and text for each state. Draw
 * clears a bitmap to magenta, then invokes the control's non-public OnPaintBackground and OnPaint
 * through reflection with a PaintEventArgs over that bitmap. At reads one pixel and Shows scans
 * every pixel for a colour. States are changed through properties or by invoking the protected
 * mouse and click handlers with the same reflection helper, and the control is drawn again.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RENRAVEL.CustomControl.Buttons;
using RENRAVEL.CustomControl.CheckedButtons;
using RENRAVEL.CustomControl.Panels;
using Xunit;

namespace Enterprise.Tests.RENRAVELCustomControl
{
    public class CustomControlTests
    {
        // Control.DrawToBitmap draws nothing under Mono, so the control's own paint methods are called.
        static void Call(Control c, string name, EventArgs e) =>
            c.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

        /// <summary>
        /// Magenta marks pixels the control leaves unpainted, a colour none of the tests' controls
        /// are given; background is painted before foreground as in a normal paint.
        /// </summary>
        static Bitmap Draw(Control c)
        {
            // The bitmap matches the control's size, so a control with zero width or height would
            // make the Bitmap constructor throw.
            var bmp = new Bitmap(c.Width, c.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Magenta);
                var e = new PaintEventArgs(g, c.ClientRectangle);
                Call(c, "OnPaintBackground", e);
                Call(c, "OnPaint", e);
            }
            return bmp;
        }

        // Images as big as the control, so that drawing them stretched blends no edge.
        static Bitmap Solid(Color color, int width, int height)
        {
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp)) g.Clear(color);
            return bmp;
        }

        /// <summary>
        /// Each call draws afresh and disposes the bitmap, so a state change between two calls
        /// shows in the second.
        /// </summary>
        static int At(Control c, int x, int y) { using (var bmp = Draw(c)) return bmp.GetPixel(x, y).ToArgb(); }

        /// <summary>
        /// Compares by ToArgb, as At does, since Color equality also compares names and Color.Navy
        /// would not equal a read-back pixel of the same value.
        /// </summary>
        static bool Shows(Control c, Color color)
        {
            using (var bmp = Draw(c))
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
            return false;
        }

        [Fact]
        public void RoundPanelsPaintTheirShapeAndLeaveTheCornersToTheParent()
        {
            // The lime parent makes the corners tell apart: a pixel outside a rounded shape must
            // come out lime, not magenta or navy.
            var parent = new Panel { BackColor = Color.Lime, Size = new Size(200, 100) };
            var round = new PBGradientRoundPanel { Radius = 16, GradientColor = Color.Navy, BackColor = Color.Navy, Size = new Size(100, 60) };
            // RightTopRadius 0 keeps the top-right corner square, so (97,1) is navy here while the
            // uniformly rounded panel shows lime there.
            var perCorner = new PBGradientRoundControlPanel { LeftTopRadius = 16, RightTopRadius = 0, GradientColor = Color.Navy,
                                                              BackColor = Color.Navy, Size = new Size(100, 60) };
            parent.Controls.Add(round);
            parent.Controls.Add(perCorner);
            foreach (Control panel in new Control[] { round, perCorner })
            {
                // (1,1) lies inside the 16-pixel top-left corner and outside the arc; (50,30) is
                // the centre of the 100x60 body.
                Assert.Equal(Color.Lime.ToArgb(), At(panel, 1, 1));
                Assert.Equal(Color.Navy.ToArgb(), At(panel, 50, 30));
            }
            Assert.Equal(Color.Lime.ToArgb(), At(round, 97, 1));
            Assert.Equal(Color.Navy.ToArgb(), At(perCorner, 97, 1));
        }

        [Fact]
        public void LinePanelDrawsItsOutlineOverTheFill_AndATransparentBaseColorLeavesItUnfilled()
        {
            // With a 4-pixel line, row 1 lies on the outline and row 25, the middle of the
            // 50-pixel height, in the fill.
            var panel = new PBLinePanel { Size = new Size(100, 50), LineWidth = 4F, LineColor = Color.Red, BaseColor = Color.Navy };
            int raised = 0;
            panel.BaseColorChanged += (s, e) => raised++;
            Assert.Equal(Color.Red.ToArgb(), At(panel, 50, 1));
            Assert.Equal(Color.Navy.ToArgb(), At(panel, 50, 25));

            panel.BaseColor = Color.Transparent;
            // Changing BaseColor raises BaseColorChanged once.
            Assert.Equal(1, raised);
            Assert.Equal(Color.Red.ToArgb(), At(panel, 50, 1));
            // A full scan finds no navy at all, so a transparent BaseColor leaves the body
            // unfilled while the outline stays.
            Assert.False(Shows(panel, Color.Navy));
        }

        [Fact]
        public void ShadowPanelShowsItsShadowRightOfAndBelowTheStrokedBody()
        {
            // Row 0 is the stroke; column 97 and row 47 lie within 3 pixels of the right and
            // bottom edges, where the shadow must show.
            var panel = new PBSLinePanel { Size = new Size(100, 50), ShadowColor = Color.Black, BaseColor = Color.White,
                                           StrokeColor = Color.Blue };
            Assert.Equal(Color.Blue.ToArgb(), At(panel, 50, 0));
            Assert.Equal(Color.White.ToArgb(), At(panel, 50, 25));
            Assert.Equal(Color.Black.ToArgb(), At(panel, 97, 25));
            Assert.Equal(Color.Black.ToArgb(), At(panel, 50, 47));
        }

        [Fact]
        public void ImageButtonShowsThePressedAndDisabledImageAndColour()
        {
            // Each image is 120x50 like the button; 24 pt bold "WWW" covers enough pixels for
            // Shows to find the text colour.
            var button = new PBBImgButton { Size = new Size(120, 50), BackgroundImage = Solid(Color.Gray, 120, 50), MouseDownImage = Solid(Color.Blue, 120, 50),
                                            DisableImage = Solid(Color.Silver, 120, 50), ForeColor = Color.Black, MouseDownForeColor = Color.Red,
                                            DisableForeColor = Color.Yellow, Font = new Font(FontFamily.GenericSansSerif, 24F, FontStyle.Bold), Text = "WWW" };
            Assert.Equal(Color.Gray.ToArgb(), At(button, 1, 1));
            Assert.True(Shows(button, Color.Black));

            // The protected handler is invoked directly with a left press at (5,5), since no real
            // mouse input arrives; the next drawing must use the pressed image and red text, with
            // no black left.
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.Blue.ToArgb(), At(button, 1, 1));
            Assert.True(Shows(button, Color.Red));
            Assert.False(Shows(button, Color.Black));

            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.Gray.ToArgb(), At(button, 1, 1));

            // Disabling switches to the disabled image and the yellow text colour.
            button.Enabled = false;
            Assert.Equal(Color.Silver.ToArgb(), At(button, 1, 1));
            Assert.True(Shows(button, Color.Yellow));
        }

        [Fact]
        public void IconButtonDrawsItsIconInTheMiddleAndMovesItWhilePressed()
        {
            // A 10x10 icon centred in 30x30 covers pixels 10 to 19, so (10,10) is blue and (20,20)
            // white; while pressed the icon must shift right and down by 1 to 10 pixels, turning
            // (10,10) white and (20,20) blue.
            var button = new PBIconButton { Size = new Size(30, 30), BackColor = Color.White, Icon = Solid(Color.Blue, 10, 10) };
            Assert.Equal(Color.Blue.ToArgb(), At(button, 10, 10));
            Assert.Equal(Color.White.ToArgb(), At(button, 20, 20));

            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.White.ToArgb(), At(button, 10, 10));
            Assert.Equal(Color.Blue.ToArgb(), At(button, 20, 20));
        }

        [Fact]
        public void CheckedButtonTogglesOnClickAndRaisesCheckedChanged()
        {
            var button = new PBImgCheckedButton { Size = new Size(40, 40), BackgroundImage = Solid(Color.Gray, 40, 40), CheckedImage = Solid(Color.Green, 40, 40) };
            int raised = 0;
            button.CheckedChanged += (s, e) => raised++;

            // OnClick alone toggles Checked and CheckState and raises CheckedChanged once.
            Call(button, "OnClick", EventArgs.Empty);
            Assert.True(button.Checked);
            Assert.Equal(CheckState.Checked, button.CheckState);
            Assert.Equal(1, raised);
            Assert.Equal(Color.Green.ToArgb(), At(button, 1, 1));

            // The two setters together raise the event exactly once, taking raised from 1 to 2,
            // and the unchecked drawing shows the background image again.
            button.CheckState = CheckState.Unchecked;
            button.Checked = false;
            Assert.Equal(2, raised);
            Assert.Equal(Color.Gray.ToArgb(), At(button, 1, 1));
        }
    }
}
