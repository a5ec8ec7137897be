/*
 * Shows the order board and ties the toggle buttons to the view model. The constructor copies one
 * saved font scale into six bindable scales, places the window at the top-left corner of the saved
 * screen, then creates the view model and makes it the DataContext. The checked toggle follows the
 * view model in two ways: on every change to the page's order views, a toggle stays checked only
 * when its Tag equals CurrentToggle, and OnDisableAllToggles unchecks all of them. The
 * notifications button opens the notifications list as a modal dialog and refreshes the counter
 * after it closes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using DorneVan.Enum;
using DorneVan.Properties;
using DorneVan.View;
using DorneVan.ViewModels;
using Screen = System.Windows.Forms.Screen;

namespace DorneVan
{
    /// <summary>
    /// The order board: the toggles with their counts, a page of order cards, paging, the check search, Options and the
    /// notification list. It opens on the screen saved in Options, which also sets the font scales.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Order cards on one page: two rows of four.
        /// </summary>
        public const int NumberOfOrderDispaly = 8;

        public static readonly DependencyProperty QtyFontSizeScaleProperty = RegisterScale(nameof(QtyFontSizeScale));
        public static readonly DependencyProperty XFontSizeScaleProperty = RegisterScale(nameof(XFontSizeScale));
        public static readonly DependencyProperty ItemNameFontSizeScaleProperty = RegisterScale(nameof(ItemNameFontSizeScale));
        public static readonly DependencyProperty ItemPriceFontSizeScaleProperty = RegisterScale(nameof(ItemPriceFontSizeScale));
        public static readonly DependencyProperty SubItemNameFontSizeScaleProperty = RegisterScale(nameof(SubItemNameFontSizeScale));
        public static readonly DependencyProperty SubItemPriceFontSizeScaleProperty = RegisterScale(nameof(SubItemPriceFontSizeScale));

        /// <summary>
        /// Each scale is an int that starts at 0 until the constructor sets it.
        /// </summary>
        static DependencyProperty RegisterScale(string name) =>
            DependencyProperty.Register(name, typeof(int), typeof(MainWindow), new PropertyMetadata(0));

        public int QtyFontSizeScale { get => (int)GetValue(QtyFontSizeScaleProperty); set => SetValue(QtyFontSizeScaleProperty, value); }
        public int XFontSizeScale { get => (int)GetValue(XFontSizeScaleProperty); set => SetValue(XFontSizeScaleProperty, value); }
        public int ItemNameFontSizeScale { get => (int)GetValue(ItemNameFontSizeScaleProperty); set => SetValue(ItemNameFontSizeScaleProperty, value); }
        public int ItemPriceFontSizeScale { get => (int)GetValue(ItemPriceFontSizeScaleProperty); set => SetValue(ItemPriceFontSizeScaleProperty, value); }
        public int SubItemNameFontSizeScale { get => (int)GetValue(SubItemNameFontSizeScaleProperty); set => SetValue(SubItemNameFontSizeScaleProperty, value); }
        public int SubItemPriceFontSizeScale { get => (int)GetValue(SubItemPriceFontSizeScaleProperty); set => SetValue(SubItemPriceFontSizeScaleProperty, value); }

        public MainWindowViewModels ViewModel { get; }

        public MainWindow()
        {
            InitializeComponent();
            // All six begin at the single saved value, but they are separate properties with
            // public setters, so any one can change later without moving the others.
            QtyFontSizeScale = XFontSizeScale = ItemNameFontSizeScale = ItemPriceFontSizeScale =
                SubItemNameFontSizeScale = SubItemPriceFontSizeScale = Settings.Default.fontScale;

            // If no attached screen matches the saved device name, for example when that monitor
            // is unplugged or nothing was saved, the window opens on the primary screen.
            var screen = Screen.AllScreens.FirstOrDefault(x => x.DeviceName == Settings.Default.ScreenName) ?? Screen.PrimaryScreen;
            // Left and Top are only honoured with a manual startup location; the default placement
            // would override them.
            WindowStartupLocation = WindowStartupLocation.Manual;
            Left = screen.Bounds.Left;
            Top = screen.Bounds.Top;

            ViewModel = new MainWindowViewModels();
            ViewModel.OnDisableAllToggles += DisableAllToggles;
            // Every reload refills the page, so the toggles follow the view model's current one (none while filtering).
            ViewModel.OrderViews.CollectionChanged += (s, e) =>
            {
                // Only ToggleButton children of the panel are changed; any other element in it is
                // skipped.
                foreach (var toggle in toggles.Children.OfType<ToggleButton>())
                    toggle.IsChecked = (ToggleStatus)toggle.Tag == ViewModel.CurrentToggle;
            };
            DataContext = ViewModel;
        }

        void DisableAllToggles()
        {
            foreach (var toggle in toggles.Children.OfType<ToggleButton>())
                toggle.IsChecked = false;
        }

        private void Notefications_Click(object sender, RoutedEventArgs e)
        {
            // The list gets this window's position and rendered size rather than its requested
            // size.
            var list = new Win_NoteficationsList
            {
                Owner = this,
                MainWindowTop = Top,
                MainWindowLeft = Left,
                MainWindowWidth = ActualWidth,
                MainWindowHeight = ActualHeight
            };
            list.ShowDialog();
            // ShowDialog blocks until the list closes, so the counter is refreshed only after the
            // user leaves the list.
            ViewModel.RefreshNoteficationsCounter();
        }
    }
}
