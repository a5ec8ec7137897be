/*
 * Shows a notification window with a list of current notifications, which are the queued ones plus
 * the loaded ones, and a list of old notifications, each sorted by TimeElapsed with the largest
 * first. The static lists on GeneralNoteficationSettings are shared state. Opening the window
 * moves new items into the loaded list, closing it moves loaded items into the old list, and
 * clearing empties both. The list boxes get items produced by each item's Clone, not the shared
 * objects. The window sits at the top of the configured screen.
 */
using System.Collections;
using DorneVan.Models;
using DorneVan.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;

namespace DorneVan.View
{
    /// <summary>
    /// Interaction logic for Win_NoteficationsList.xaml
    /// </summary>
    public partial class Win_NoteficationsList
    {
        public double MainWindowTop { get; internal set; }
        public double MainWindowWidth { get; internal set; }
        public double MainWindowHeight { get; internal set; }
        public double MainWindowLeft { get; internal set; }

        public Win_NoteficationsList()
        {
            InitializeComponent();
            // New items are appended before the list is cleared; reversing these two lines would
            // lose them.
            GeneralNoteficationSettings.LoadedNotficationsList.AddRange(GeneralNoteficationSettings.NewNotficationsList);
            GeneralNoteficationSettings.NewNotficationsList.Clear();
            List<POSNotefication> newList = new List<POSNotefication>();
            newList.AddRange(GeneralNoteficationSettings.QueuedNoteficationsList);
            newList.AddRange(GeneralNoteficationSettings.LoadedNotficationsList);
            NewNoteficationsListBox.ItemsSource =GetItemsSource(newList).OrderByDescending(n=>n?.TimeElapsed).ToList();
            OldNoteficationsListBox.ItemsSource = GetItemsSource(GeneralNoteficationSettings.OldNoteficationsList).OrderByDescending(n => n?.TimeElapsed).  ToList();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // The height comes from MainWindowHeight, which stays 0 unless the caller sets it
            // before the window renders.
            this.SizeToContent = SizeToContent.Width;
            this.Height = this.MainWindowHeight;
            // A blank setting selects the primary screen, and a name that matches no screen also
            // falls back to it.
            string screenName = string.IsNullOrWhiteSpace(Settings.Default.ScreenName) ? Screen.PrimaryScreen.DeviceName : Settings.Default.ScreenName;
            var curScreen = Screen.AllScreens.FirstOrDefault(x => x.DeviceName == screenName) ?? Screen.PrimaryScreen;
            Rectangle bounds = curScreen.Bounds;
            this.WindowStartupLocation = WindowStartupLocation.Manual;
            this.Top = (double)bounds.Top;
            // ActualWidth is only known after rendering, so this runs here. For example,
            // bounds.Left 1920, MainWindowWidth 1000 and ActualWidth 400 give 1920 + 500 - 200 =
            // 2220.
            this.Left = bounds.Left + ((this.MainWindowWidth / 2) - (this.ActualWidth / 2));

        }

        private List<T> GetItemsSource<T>(IList<T> list)
        {
            List<T> result = new List<T>();
            foreach (T item in list)
            {
                // Every item must implement ICloneable, otherwise this cast throws
                // InvalidCastException.
                ICloneable c = (ICloneable)item;
                result.Add((T)c.Clone());
            }

            return result;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // The items shown as current are moved to the old list, so the next opening lists them
            // under old.
            GeneralNoteficationSettings.OldNoteficationsList.AddRange(GeneralNoteficationSettings.LoadedNotficationsList);
            GeneralNoteficationSettings.LoadedNotficationsList.Clear();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnCleare_Click(object sender, RoutedEventArgs e)
        {
            // The queued list is left untouched, so queued notifications show again the next time
            // the window opens.
            NewNoteficationsListBox.ItemsSource =null;
            OldNoteficationsListBox.ItemsSource = null;
            GeneralNoteficationSettings.OldNoteficationsList.Clear();
            GeneralNoteficationSettings.LoadedNotficationsList.Clear();
        }
    }
}
