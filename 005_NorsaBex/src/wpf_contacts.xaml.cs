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
            // The contacts that the licence server gives for the registered country, one a line. A
            // server that can't be reached leaves the window empty.
            try
            {
                contacts.Children.Add(new ListBox { ItemsSource = Helper.REST_Helper.GetContacts(Helper.ActiviationHelper.GetInfo()?.Country) });
            }
            catch
            {
            }

        }

    }
}
