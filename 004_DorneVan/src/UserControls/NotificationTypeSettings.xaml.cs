/*
 * A WPF user control that edits one notification type's settings, held in the Settings dependency
 * property. Its buttons write colors, the sound file path, the popup display time and the font
 * size straight onto that object. The checkbox and toggle handlers enable or disable groups of
 * controls. The test button copies the values on screen into a new settings object and plays a
 * notification for a sample order on a background task.
 */
using ZENMETOR.Util;
using DorneVan.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace DorneVan.UserControls
{
    /// <summary>
    /// Interaction logic for NotificationTypeSettings.xaml
    /// </summary>
    public partial class NotificationTypeSettings : UserControl
    {
        /// <summary>
        /// Its default value is null, and every button handler dereferences it without a check, so
        /// it must be assigned before any of those buttons is clicked.
        /// </summary>
        public Models.TypeNoteficationSettings Settings
        {
            get { return (Models.TypeNoteficationSettings)GetValue(SettingsProperty); }
            set { SetValue(SettingsProperty, value); }
        }
        public static readonly DependencyProperty SettingsProperty =
            DependencyProperty.Register("Settings", typeof(Models.TypeNoteficationSettings), typeof(NotificationTypeSettings), new PropertyMetadata(null));
        public NotificationTypeSettings()
        {
            this.InitializeComponent();
            // Checked and Unchecked events fire only when the value changes, so the initial
            // enabled states are set here from whatever the XAML starts with.
            grd.IsEnabled = togBtn.IsChecked.GetValueOrDefault();
            btnBrows.IsEnabled = chkSayOrderNumber.IsEnabled =
            rdoPronounceMessage.IsEnabled = txtSpeachMessage.IsEnabled =
            rdoplaySoundFile.IsEnabled = txtSoundFilePath.IsEnabled = chkSound.IsChecked.GetValueOrDefault();
            txtMessage.IsEnabled = stPnl.IsEnabled = chkShowmessage.IsChecked.GetValueOrDefault();
        }

        private void btnFontColor_Click(object sender, RoutedEventArgs e)
        {
            ShowColorPicker(true);//Text
        }

        private void btnBackColor_Click(object sender, RoutedEventArgs e)
        {
            ShowColorPicker(false);//back
        }
        /// <summary>
        /// A true flag edits the text color and false edits the background color. The dialog starts
        /// at the current brush's color when one exists, and a cancelled dialog leaves Settings
        /// unchanged.
        /// </summary>
        private void ShowColorPicker(bool flag)
        {
            System.Windows.Forms.ColorDialog colorDlg = new System.Windows.Forms.ColorDialog();
            colorDlg.AllowFullOpen = false;
            colorDlg.ShowHelp = true;
            var previouscolor = flag ? Settings.TxtColorAsSolidColorBrush : Settings.BackColorAsSolidColorBrush;
            if (previouscolor != null)
            {
                Color previousColor = previouscolor.Color;
                // The WinForms dialog works with System.Drawing.Color, so the WPF color is copied
                // over one channel at a time, alpha included.
                colorDlg.Color = System.Drawing.Color.FromArgb(previousColor.A, previousColor.R, previousColor.G, previousColor.B); // Set the original color 
            }

            // On OK a new SolidColorBrush is built from the dialog's ARGB channels and stored on
            // the matching Settings property.
            if (colorDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (flag)
                    Settings.TxtColorAsSolidColorBrush = new SolidColorBrush(Color.FromArgb(colorDlg.Color.A, colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B));
                else Settings.BackColorAsSolidColorBrush = new SolidColorBrush(Color.FromArgb(colorDlg.Color.A, colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B));

            }
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {

            // The ID stays empty when no SelectCategories window is open, nothing is selected, or
            // the selection is not an MMDevice. In each case the empty catch swallows the
            // resulting exception.
            string outputDeviceID = "";
            try
            {
                outputDeviceID = ((CSCore.CoreAudioAPI.MMDevice)Application.Current.Windows.OfType<SelectCategories>().FirstOrDefault().comboOutputDevice.SelectedItem).DeviceID;
            }
            catch
            { }
            Models.Order order = new Models.Order();
            // A sample order number gives the test run a number to announce.
            order.OrderNo = "100012";
            var type = Settings.Type;
            // Most values come from the control's own text boxes and check states rather than
            // Settings, so the test reflects unsaved edits. Only Type and the two colors are read
            // from Settings. SOUND_TYPE is File when rdoplaySoundFile is checked and Speach
            // otherwise.
            Models.TypeNoteficationSettings sett = new Models.TypeNoteficationSettings()
            {
                Type = Settings.Type,
                MESSAGE = txtMessage.Text,
                IsEnabled = togBtn.IsChecked.GetValueOrDefault(),
                IsSoundEnabled = chkSound.IsChecked.GetValueOrDefault(),
                IS_ORDERNUMBER_SOUNDENABLED = chkSayOrderNumber.IsChecked.GetValueOrDefault(),
                IS_POPUPMESSAGE_VISIBLE = chkShowmessage.IsChecked.GetValueOrDefault(),
                TIME_POPUPMESSAGE_VISIBLE = txtTimeMessageViible.Text,
                BACK_COLOR = Settings.BACK_COLOR,
                FONT_COLOR = Settings.FONT_COLOR,
                FONT_SIZE = txtFontSize.Text,
                SOUND_FILE_PATH = txtSoundFilePath.Text,
                SPEACH_TXT = txtSpeachMessage.Text,
                SOUND_TYPE = rdoplaySoundFile.IsChecked.GetValueOrDefault() ? DorneVan.Enum.SoundType.File : DorneVan.Enum.SoundType.Speach,
                OutputDeviceId = outputDeviceID
            };
            Models.POSNotefication pos = new Models.POSNotefication(order, type, sett);

            // Running on the thread pool keeps the UI responsive while the sound plays. Any
            // exception inside the task is not observed by this handler.
            Task.Run(new Action(() =>
            {
                pos.RunNotefication(true);//Run Notefication when test

            }));

        }

        private void btnBrows_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog choofdlog = new System.Windows.Forms.OpenFileDialog())
            {
                choofdlog.Title = "Select file";
                // A single filter entry lists both .mp3 and .wav files together.
                choofdlog.Filter = "(*.mp3)(*.wav)|*.mp3;*.wav";
                choofdlog.RestoreDirectory = true;
                if (choofdlog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen path goes onto Settings, not into the text box, and Cancel leaves
                    // the path as it was.
                    Settings.SOUND_FILE_PATH = choofdlog.FileName;

                }
            }
        }

        private void btnDecreaseTime_Click(object sender, RoutedEventArgs e)
        {
            // The step is 1 second. For example, "5" becomes "4", while "1" or less is left as
            // typed. A value like "1.5" passes the check and becomes "0.5".
            Settings.TIME_POPUPMESSAGE_VISIBLE = (clsUtil.str2float(txtTimeMessageViible.Text) > 1) ? (clsUtil.str2float(txtTimeMessageViible.Text) - 1).ToString() : txtTimeMessageViible.Text;
        }

        private void btnIncreaseTime_Click(object sender, RoutedEventArgs e)
        {
            // For example, "29" becomes "30", and "30" or more is left unchanged.
            Settings.TIME_POPUPMESSAGE_VISIBLE = (clsUtil.str2float(txtTimeMessageViible.Text) < 30) ? (clsUtil.str2float(txtTimeMessageViible.Text) + 1).ToString() : txtTimeMessageViible.Text;

        }

        private void btnDecrease_Click(object sender, RoutedEventArgs e)
        {
            // The step is 0.5. For example, "12" becomes "11.5", and any value of 5 or less is
            // left as typed.
            Settings.FONT_SIZE = (clsUtil.str2float(txtFontSize.Text) > 5) ? (clsUtil.str2float(txtFontSize.Text) - 0.5).ToString() : txtFontSize.Text;
        }

        private void btnIncrease_Click(object sender, RoutedEventArgs e)
        {
            // For example, "49.5" becomes "50", and "50" or more stays as typed.
            Settings.FONT_SIZE = (clsUtil.str2float(txtFontSize.Text) < 50) ? (clsUtil.str2float(txtFontSize.Text) + 0.5).ToString() : txtFontSize.Text;
        }

        /// <summary>
        /// Checked and Unchecked share the same body because both read the current IsChecked value.
        /// </summary>
        private void togBtn_Checked(object sender, RoutedEventArgs e)
        {
            grd.IsEnabled = togBtn.IsChecked.GetValueOrDefault();
        }

        private void togBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            grd.IsEnabled = togBtn.IsChecked.GetValueOrDefault();
        }

        /// <summary>
        /// The sound checkbox enables or disables every sound-related control: file browsing,
        /// speech text, the playback choice and the option to say the order number.
        /// </summary>
        private void chkSound_Checked(object sender, RoutedEventArgs e)
        {
            btnBrows.IsEnabled = chkSayOrderNumber.IsEnabled =
           rdoPronounceMessage.IsEnabled = txtSpeachMessage.IsEnabled =
         rdoplaySoundFile.IsEnabled = txtSoundFilePath.IsEnabled = chkSound.IsChecked.GetValueOrDefault();
        }

        private void chkSound_Unchecked(object sender, RoutedEventArgs e)
        {
            btnBrows.IsEnabled = chkSayOrderNumber.IsEnabled =
         rdoPronounceMessage.IsEnabled = txtSpeachMessage.IsEnabled =
        rdoplaySoundFile.IsEnabled = txtSoundFilePath.IsEnabled = chkSound.IsChecked.GetValueOrDefault();
        }

        /// <summary>
        /// The show-message checkbox enables or disables the message text box together with the
        /// stPnl panel.
        /// </summary>
        private void chkShowmessage_Checked(object sender, RoutedEventArgs e)
        {
            txtMessage.IsEnabled = stPnl.IsEnabled = chkShowmessage.IsChecked.GetValueOrDefault();
        }

        private void chkShowmessage_Unchecked(object sender, RoutedEventArgs e)
        {
            txtMessage.IsEnabled = stPnl.IsEnabled = chkShowmessage.IsChecked.GetValueOrDefault();
        }

       
    }
}
