using System.Windows;
using System.Windows.Controls;
using System.Net.Mail;

namespace NorsaBex
{
    /// <summary>
    /// Interaction logic for wpf_contacts.xaml
    /// </summary>
    public partial class WPF_CONTACTS : Window
    {
        public WPF_CONTACTS()
        {
            // Loads the XAML layout; the contacts grid stays null until then.
            InitializeComponent();

        }

    }
}
