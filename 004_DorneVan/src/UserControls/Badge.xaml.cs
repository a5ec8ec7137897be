/*
 * Defines a WPF badge control whose look and content are driven by five dependency properties: a
 * count, a drop-shadow toggle, a margin offset, and background and foreground brushes. Each public
 * property is a thin wrapper over GetValue and SetValue, so bindings, styles and XAML attributes
 * all reach the same stored values.
 */
#region NameSpaces

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion
namespace DorneVan.UserControls
{
    public partial class Badge : UserControl
    {
        public Badge()
        {
            // Builds the element tree from the paired XAML, so it has to run before any named
            // child element is used.
            this.InitializeComponent();
        }
        /// <summary>
        /// With no metadata given, Count defaults to 0.
        /// </summary>
        public static readonly DependencyProperty CountProperty =
        DependencyProperty.Register("Count", typeof(int), typeof(Badge));

        /// <summary>
        /// The drop shadow is on unless a caller sets this to false.
        /// </summary>
        public static readonly DependencyProperty ShowDropShadowProperty =
        DependencyProperty.Register("ShowDropShadow", typeof(bool), typeof(Badge), new PropertyMetadata(true));

        /// <summary>
        /// With no metadata given, the offset defaults to a Thickness of 0 on every side.
        /// </summary>
        public static readonly DependencyProperty BadgeMarginOffsetProperty =
        DependencyProperty.Register("BadgeMarginOffset", typeof(Thickness), typeof(Badge));

        public static readonly DependencyProperty BadgeBackgroundProperty =
        DependencyProperty.Register("BadgeBackground", typeof(Brush), typeof(Badge), new PropertyMetadata(Brushes.Red));

        public static readonly DependencyProperty BadgeForegroundProperty =
        DependencyProperty.Register("BadgeForeground", typeof(Brush), typeof(Badge), new PropertyMetadata(Brushes.White));

        public bool ShowDropShadow
        {
            get
            {
                return (bool)this.GetValue(ShowDropShadowProperty);
            }
            set
            {
                this.SetValue(ShowDropShadowProperty, value);
            }
        }

        public Thickness BadgeMarginOffset
        {
            get
            {
                return (Thickness)this.GetValue(BadgeMarginOffsetProperty);
            }
            set
            {
                this.SetValue(BadgeMarginOffsetProperty, value);
            }
        }

        public Brush BadgeBackground
        {
            get
            {
                return (Brush)this.GetValue(BadgeBackgroundProperty);
            }
            set
            {
                this.SetValue(BadgeBackgroundProperty, value);
            }
        }

        public Brush BadgeForeground
        {
            get
            {
                return (Brush)this.GetValue(BadgeForegroundProperty);
            }
            set
            {
                this.SetValue(BadgeForegroundProperty, value);
            }
        }

        /// <summary>
        /// XAML and bindings set the dependency property directly and bypass this wrapper, so logic
        /// added to the getter or setter would not run for them.
        /// </summary>
        public int Count
        {
            get
            {
                return (int)this.GetValue(CountProperty);
            }
            set
            {
                this.SetValue(CountProperty, value);
            }
        }

    }
}
