using System.Windows;

namespace DorneVan.View
{
    /// <summary>
    /// Interaction logic for ReleaseReason.xaml
    /// </summary>
    public partial class ReleaseReason : Window
    {
        public ReleaseReason()
        {
            InitializeComponent();
        }

        private void BtnRelease_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only text counts as blank, so it shows the error and keeps the dialog
            // open.
            if (string.IsNullOrWhiteSpace(richTbReleaseReasone.Text))
            {
                MessageBox.Show("Write your release reason", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Setting DialogResult on a modal window closes it and makes ShowDialog return true,
            // so callers can read the confirmed reason afterwards.
            this.DialogResult = true;
        }
    }
}
