using System.Windows;
using System.Windows.Threading;
using DorneVan.Models;

namespace DorneVan.View
{
    /// <summary>
    /// The message of a notification, in its type's colours and font size; it closes itself after the type's visible
    /// time.
    /// </summary>
    public partial class NoteficationPopup : Window
    {
        public NoteficationPopup(POSNotefication notefication)
        {
            InitializeComponent();
            DataContext = notefication;
            var timer = new DispatcherTimer { Interval = notefication.PopupTime };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Close();
            };
            timer.Start();
        }
    }
}
