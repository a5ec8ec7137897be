/*
 * A modal digit-entry window: on-screen buttons append their captions, a back button trims the
 * last character, and typed keyboard text is filtered to digits. Pressing Enter or releasing
 * Return sets DialogResult to true, which closes the dialog so the caller can then read Result.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Speech.Synthesis;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Security.Cryptography;
namespace DorneVan.View
{
    /// <summary>
    /// KeyBoardForm.xaml の相互作用ロジック
    /// </summary>
    public partial class KeyBoardForm : Window
    {
        /// <summary>
        /// Registered with the WPF property system, defaulting to false until the constructor
        /// assigns the caller's value.
        /// </summary>
        public static readonly DependencyProperty UsePasswordProperty = DependencyProperty.Register("UsePassword", typeof(bool), typeof(KeyBoardForm), new PropertyMetadata(false));
        
        public KeyBoardForm(string title ,bool forPassword)
        {
            this.InitializeComponent();
            this.Title = title;
            this.textBox.Text = "";
            this.UsePassword = forPassword;
        }
        /// <summary>
        /// パスワード入力用にのみ使用
        /// </summary>
        public bool UsePassword
        {
            get { return (bool)GetValue(UsePasswordProperty); }
            set { SetValue(UsePasswordProperty, value); }
        }

        private void textBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Any non-digit in the composition marks it handled, so "a" or "1a" is rejected whole
            // while "12" passes.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        public string Result
        {
            get { return this.textBox.Text; }
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Button captions bypass the digit filter and are appended exactly as shown.
            this.textBox.Text += (((Button)sender).Content.ToString());
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Guards Remove against a start index of -1 on empty text.
            if (this.textBox.Text.Length > 0)
            {
                this.textBox.Text = this.textBox.Text.Remove(this.textBox.Text.Length - 1, 1);
            }
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog.
            this.DialogResult = true;
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.DialogResult = true;
            }
        }
    }
}
