/*
 * A dialog that collects a server address and a POS identifier, offers a database connection test
 * against that address, and accepts only when both values are filled in. Both values are
 * dependency properties, so the window's XAML can bind to them, and the constructor sets them
 * after InitializeComponent.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using DatabaseHelper;

namespace DorneVan.View
{
    public partial class ServerWindow
    {
        public static readonly DependencyProperty ServerIPProperty =
            DependencyProperty.Register("ServerIP", typeof(string), typeof(ServerWindow), new PropertyMetadata(""));
        public static readonly DependencyProperty PosIDProperty =
            DependencyProperty.Register("PosID", typeof(string), typeof(ServerWindow), new PropertyMetadata("12"));

        public ServerWindow(string posID, string serverIp)
        {
            InitializeComponent();
            ServerIP = serverIp;
            PosID = posID;
        }

        public string ServerIP
        {
            get { return (string)GetValue(ServerIPProperty); }
            set { SetValue(ServerIPProperty, value); }
        }

        public string PosID
        {
            get { return (string)GetValue(PosIDProperty); }
            set { SetValue(PosIDProperty, value); }
        }

        private void DialogBase_OKClicked(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(ServerIP) || string.IsNullOrEmpty(PosID))
            {
                MessageBox.Show("Please fill the required data", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Setting DialogResult closes a window shown with ShowDialog and returns true; the
            // caller then reads ServerIP and PosID.
            DialogResult = true;
        }

        private void DialogBase_SecondaryClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Database.CheckConnection(ServerIP, "POPSR", "sa", "DB_PASSWORD_PLACEHOLDER"))
                {
                    MessageBox.Show("Connection Succeeded", "Done", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    // A false result is turned into an exception, so a failed check and any thrown
                    // error both reach the single "Connection Failed" message.
                    throw new Exception();
                }
            }
            catch
            {
                MessageBox.Show("Connection Failed", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Typing "7" leaves Handled false and the digit is accepted; typing "a" or "."
            // matches, sets Handled and drops the text.
            var regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
