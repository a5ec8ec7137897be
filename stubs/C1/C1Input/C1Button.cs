// Stand-in for the commercial ComponentOne C1Button (C1.Win.C1Input), written from its callers in 001_ZENMETORUtil:
// a WinForms Button whose visual style sets its face colours.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle { Office2007Blue }

    public class C1Button : Button
    {
        private VisualStyle visualStyle, baseStyle;

        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; ApplyStyle(value); }
        }

        /// <summary>The style the button falls back to; it paints the same faces as VisualStyle.</summary>
        public VisualStyle VisualStyleBaseStyle
        {
            get { return baseStyle; }
            set { baseStyle = value; ApplyStyle(value); }
        }

        private void ApplyStyle(VisualStyle style)
        {
            // Office2007Blue: a flat light-blue face with a darker blue border, lighter while the mouse is over it.
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.FromArgb(221, 236, 254);
            FlatAppearance.BorderColor = Color.FromArgb(101, 147, 207);
            FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 240, 190);
            FlatAppearance.MouseDownBackColor = Color.FromArgb(251, 200, 120);
        }
    }
}
