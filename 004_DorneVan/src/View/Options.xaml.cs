/*
 * Loads the saved settings into this dialog's radio buttons, check boxes and lists, lets the user
 * change them, and writes them back when the confirm button is pressed. LoadSettings must be
 * called with the category and table lists before the dialog is used; the list boxes are bound to
 * clones of those items, and SaveSettings hands the clones to App.KDSManager. Changes to the font
 * scale are pushed to the main window at once. Notification settings are read from
 * GeneralNoteficationSettings and saved as one batch of SQL UPDATE statements. A separate path
 * releases the license through a REST call and closes the app when it succeeds.
 */
using CSCore.CoreAudioAPI;
using GeneralCertify.Helpers;
using Newtonsoft.Json;
using DorneVan.Enum;
using DorneVan.Helpers;
using DorneVan.Models;
using POPsAuthService.Models;
using NorsaBex.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Speech.Synthesis;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Screen = System.Windows.Forms.Screen;

namespace DorneVan.View
{
    /// <summary>
    /// Interaction logic for Options.xaml
    /// </summary>
    public partial class SelectCategories : Window
    {

        /// <summary>
        /// Font scale for the order view, defaulting to 0. Every change runs OnFontScaleChanged,
        /// and the increase and decrease buttons keep it between -10 and 20.
        /// </summary>
        public static readonly DependencyProperty OrderViewFontScaleProperty =
            DependencyProperty.Register("OrderViewFontScale", typeof(int), typeof(SelectCategories), new FrameworkPropertyMetadata(0, OnFontScaleChanged));


        public int OrderViewFontScale
        {
            get { return (int)GetValue(OrderViewFontScaleProperty); }
            set { SetValue(OrderViewFontScaleProperty, value); ; }
        }

        /// <summary>
        /// The chosen monitor. Its DeviceName is what SaveSettings stores and what the constructor
        /// looks up on the next start.
        /// </summary>
        public static readonly DependencyProperty ScreenProperty =
            DependencyProperty.Register("Screen", typeof(Screen), typeof(SelectCategories), new PropertyMetadata(null));

        public Screen Screen
        {
            get { return (Screen)GetValue(ScreenProperty); }
            set { SetValue(ScreenProperty, value); }
        }

        /// <summary>
        /// All attached monitors, taken from Screen.AllScreens when the dialog is built.
        /// </summary>
        public static readonly DependencyProperty ScreensProperty =
            DependencyProperty.Register("Screens", typeof(Screen[]), typeof(SelectCategories), new PropertyMetadata(null));

        public Screen[] Screens
        {
            get { return (Screen[])GetValue(ScreensProperty); }
            set { SetValue(ScreensProperty, value); }
        }

        /// <summary>
        /// The chosen screen's ToString() as it was at construction. button_Click compares it with
        /// the final choice to decide whether a restart is offered.
        /// </summary>
        private string originalDeviceName;

        /// <summary>
        /// Copies the new scale into six font-scale properties of the main window, so the order
        /// view resizes as soon as the value changes. The cast requires
        /// Application.Current.MainWindow to be a MainWindow.
        /// </summary>
        static void OnFontScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var value = (int)e.NewValue;
            var ordewWindow = (MainWindow)Application.Current.MainWindow;
            ordewWindow.QtyFontSizeScale = value;
            ordewWindow.XFontSizeScale = value;
            ordewWindow.ItemNameFontSizeScale = value;
            ordewWindow.ItemPriceFontSizeScale = value;
            ordewWindow.SubItemNameFontSizeScale = value;
            ordewWindow.SubItemPriceFontSizeScale = value;


        }

        public SelectCategories()
        {
            Screens = Screen.AllScreens;
            // An empty saved name gives the primary screen. Otherwise the screen with a matching
            // DeviceName is used, and if that monitor is no longer attached the primary screen is
            // used instead.
            Screen = string.IsNullOrEmpty(Properties.Settings.Default.ScreenName) ? Screen.PrimaryScreen : Screen.AllScreens.FirstOrDefault(x => x.DeviceName == Properties.Settings.Default.ScreenName) ?? Screen.PrimaryScreen;

            // Taken before any user change, so the comparison in button_Click can detect a new
            // choice.
            originalDeviceName = Screen.ToString();
            InitializeComponent();
        }

        /// <summary>
        /// UsedFor as it was when the settings were loaded, used to decide whether a restart is
        /// offered.
        /// </summary>
        private int _orginalUse;
        /// <summary>
        /// Any list passed here must be non-null and hold ICloneable items, because GetItemsSource
        /// enumerates and casts every element. A stored UsedFor of 0 selects kitchen, and any other
        /// value selects waiter.
        /// </summary>
        public void LoadSettings(List<Category> allowedCategories, List<Table> allowedTables)
        {
            _orginalUse = Properties.Settings.Default.UsedFor;
            if (_orginalUse == 0)
                rdoKitchen.IsChecked = true;
            else
                rdoWaiter.IsChecked = true;

            if (Properties.Settings.Default.DoneStratigy == 0)
                rdoAllItemsDone.IsChecked = true;
            else
                rdoAnyItemsDone.IsChecked = true;

            // Name values outside 0 to 2 leave all three options unchecked. SaveSettings then
            // leaves the stored Name unchanged.
            if (Properties.Settings.Default.Name == 0)
                PrimaryName.IsChecked = true;
            else if (Properties.Settings.Default.Name == 1)
                SecondaryName.IsChecked = true;
            else if (Properties.Settings.Default.Name == 2)
                AliasName.IsChecked = true;

            if (Properties.Settings.Default.sortMethod == 0)
                rdoOlderFirst.IsChecked = true;
            else
                rdoLatestFirst.IsChecked = true;

            OrderViewFontScale = Properties.Settings.Default.fontScale;

            chkDineIn.IsChecked = Properties.Settings.Default.dineIn;
            chkEatIn.IsChecked = Properties.Settings.Default.eatin;
            chkQuickServe.IsChecked = Properties.Settings.Default.takeout;
            chkDelivery.IsChecked = Properties.Settings.Default.delivery;
            chkDriveThru.IsChecked = Properties.Settings.Default.drivethru;
            chkCatering.IsChecked = Properties.Settings.Default.catering;

            chkAllTables.IsChecked = Properties.Settings.Default.allTables;

            // The tables are bound after the all-tables box is set, so the loop below marks every
            // fresh clone visible when that box is on.
            tablesListBox.ItemsSource = GetItemsSource(allowedTables);
            if (chkAllTables.IsChecked == true)
            {
                if (tablesListBox.ItemsSource != null)
                {
                    foreach (Table t in tablesListBox.ItemsSource)
                    {
                        t.Visible = true;
                    }
                }
            }


            categoriesListbox.ItemsSource = GetItemsSource(allowedCategories);
            // A full license hides the key panel. Any other status shows the panel with the
            // current product key.
            var info = ActiviationHelper.GetInfo();
            if (info.Type == KeyStatus.Full)
            {
                grdKey.Visibility = Visibility.Collapsed;
            }
            else
            {
                grdKey.Visibility = Visibility.Visible;
                txtKey.Text = info.Product_Key;
            }

            chkDelDelayActive.IsChecked = Properties.Settings.Default.chkDelDelayActive;
            chkDelDelayDone.IsChecked = Properties.Settings.Default.chkDelDelayDone;
            chkStartDelDelayAfterItemDone.IsChecked = Properties.Settings.Default.chkStartDelDelayAfterItemDone;
            // Notification controls are filled last, from GeneralNoteficationSettings and the
            // audio devices.
            LoadNoteficationData();
        }




        /// <summary>
        /// Each (bool) cast needs the control to be checked or unchecked. An indeterminate (null)
        /// state would throw InvalidOperationException before Save is reached.
        /// </summary>
        private void SaveSettings()
        {
            Properties.Settings.Default.UsedFor = (bool)rdoKitchen.IsChecked ? 0 : 1;
            Properties.Settings.Default.DoneStratigy = (bool)rdoAllItemsDone.IsChecked ? 0 : 1;
            Properties.Settings.Default.sortMethod = (bool)rdoOlderFirst.IsChecked ? 0 : 1;
            Properties.Settings.Default.fontScale = OrderViewFontScale;
            Properties.Settings.Default.dineIn = (bool)chkDineIn.IsChecked;
            Properties.Settings.Default.eatin = (bool)chkEatIn.IsChecked;
            Properties.Settings.Default.takeout = (bool)chkQuickServe.IsChecked;
            Properties.Settings.Default.delivery = (bool)chkDelivery.IsChecked;
            Properties.Settings.Default.drivethru = (bool)chkDriveThru.IsChecked;
            Properties.Settings.Default.catering = (bool)chkCatering.IsChecked;

            Properties.Settings.Default.allTables = (bool)chkAllTables.IsChecked;
            // Hands the edited clones to the manager, replacing the lists it held. Because the
            // clones were made in LoadSettings, a cancelled dialog leaves the manager's lists
            // untouched.
            App.KDSManager.AllowedTables = (List<Table>)tablesListBox.ItemsSource;

            App.KDSManager.AllowedCategories = (List<Category>)categoriesListbox.ItemsSource;

            Properties.Settings.Default.chkDelDelayActive = (bool)chkDelDelayActive.IsChecked;
            Properties.Settings.Default.chkDelDelayDone = (bool)chkDelDelayDone.IsChecked;
            Properties.Settings.Default.chkStartDelDelayAfterItemDone = (bool)chkStartDelDelayAfterItemDone.IsChecked;
            if ((bool)PrimaryName.IsChecked)
                Properties.Settings.Default.Name = 0;
            else if ((bool)SecondaryName.IsChecked)
                Properties.Settings.Default.Name = 1;
            else if ((bool)AliasName.IsChecked)
                Properties.Settings.Default.Name = 2;

            // Stored by DeviceName, the same key the constructor matches on the next start.
            Properties.Settings.Default.ScreenName = Screen.DeviceName;

            // Writes the user settings to disk. Until this call the assignments above live only in
            // memory.
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Builds a new list from each item's Clone(). Items that do not implement ICloneable throw
        /// InvalidCastException, and an empty input gives an empty list.
        /// </summary>
        private List<T> GetItemsSource<T>(IList<T> list)
        {
            var desList = new List<T>();

            foreach (var item in list)
            {
                ICloneable theList = (ICloneable)item;
                desList.Add((T)theList.Clone());
            }

            return desList;
        }

        /// <summary>
        /// Saves the general settings, then the notification rows, then resets the toggle mapping,
        /// and only then sets DialogResult, which closes the dialog when it was opened modally.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            SaveSettings();
            SaveNotefiaciontsSettings();
            ToggleStatusAdapter.ResetMapping();


            DialogResult = true;

            // For example, UsedFor loaded as 0 (kitchen) and saved as 1 (waiter) differ, so the
            // restart question appears. Answering yes starts a new process from the app's assembly
            // path and exits this one with code 0.
            if (_orginalUse != Properties.Settings.Default.UsedFor || originalDeviceName != Screen.ToString())
            {
                if (MessageBox.Show($"Restart Now ?", "Need Restart the KDS to apply changed", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    System.Diagnostics.Process.Start(App.ResourceAssembly.Location);
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Two confirmations are needed: the yes/no box and then the ReleaseReason dialog returning
        /// true. The typed reason is passed to Release.
        /// </summary>
        private void BtnRelease_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Do you want to release your licnese ?\nAfter release you will not able to use this application again", "Info", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;


            ReleaseReason reasonToRelease = new ReleaseReason();
            if (reasonToRelease.ShowDialog() == true)
            {
                Release(reasonToRelease.richTbReleaseReasone.Text);
            }
        }

        /// <summary>
        /// Sends the product key, this machine's hardware serial and the trimmed reason to the
        /// server. On success it clears the local activation and closes the app; on failure it
        /// shows a message mapped from FailedCode (999, 1008 or the server's notes). Any exception,
        /// including a network failure, ends in the generic error box.
        /// </summary>
        private void Release(string reason)
        {
            try
            {
                string key = ActiviationHelper.GetInfo().Product_Key;
                string device = HardwareSerial.GenerateHardwareSerial();

                var postBack = REST_Helper.DetachLicense(new POPsData { productKey = key, deviceNumber = device, releaseReason = reason.Trim() });
                if (postBack.Pass)
                {
                    ActiviationHelper.Release();
                    MessageBox.Show($"The license is released successfully", "Ok", MessageBoxButton.OK, MessageBoxImage.Information);
                    App.CloseApp();
                }
                else
                {
                    string message = "";
                    switch (postBack.FailedCode)
                    {
                        case 999:
                            message = "Error: Registration Failed, Check your internet connection ";
                            break;
                        case 1008:
                            message = $"Error: Cannot release this license anymore, max update count reached";
                            break;
                        default:
                            message = $"{postBack.Notes}";
                            break;
                    }
                    MessageBox.Show($"{message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }


            }
            catch
            {
                MessageBox.Show("Unknown Error, Check your internet connection", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Upper limit of 20. Pressing the button at 20 does nothing, and each other press raises
        /// the scale by 1 and triggers OnFontScaleChanged.
        /// </summary>
        private void BtnIncrease_Click(object sender, RoutedEventArgs e)
        {
            if (OrderViewFontScale == 20)
                return;

            OrderViewFontScale++;
        }

        /// <summary>
        /// Lower limit of -10, mirroring the increase button.
        /// </summary>
        private void BtnDecrease_Click(object sender, RoutedEventArgs e)
        {
            if (OrderViewFontScale == -10)
                return;

            OrderViewFontScale--;
        }

        /// <summary>
        /// With all tables chosen, the list is locked and every table is marked visible, so the
        /// saved list allows them all.
        /// </summary>
        private void ChkAllTables_Checked(object sender, RoutedEventArgs e)
        {
            tablesListBox.IsEnabled = false;
            if (tablesListBox.ItemsSource == null)
                return;

            foreach (Table t in tablesListBox.ItemsSource)
            {
                t.Visible = true;
            }
        }

        /// <summary>
        /// Unchecking only unlocks the list. Each table keeps the visibility it had, which is all
        /// visible after a check.
        /// </summary>
        private void ChkAllTables_Unchecked(object sender, RoutedEventArgs e)
        {
            tablesListBox.IsEnabled = true;
        }

        /// <summary>
        /// Marks every table visible. When no list is bound yet, it does nothing.
        /// </summary>
        private void BtnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            if (tablesListBox.ItemsSource == null)
                return;

            foreach (Table t in tablesListBox.ItemsSource)
            {
                t.Visible = true;
            }
        }

        /// <summary>
        /// Marks every table hidden. When no list is bound yet, it does nothing.
        /// </summary>
        private void BtnDeSelectAll_Click(object sender, RoutedEventArgs e)
        {
            if (tablesListBox.ItemsSource == null)
                return;

            foreach (Table t in tablesListBox.ItemsSource)
            {
                t.Visible = false;
            }
        }

        private void RdoAllItemsDone_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Lists the active output (render) audio endpoints and selects the one whose DeviceID
        /// equals the stored device. When none matches, the selection stays null.
        /// </summary>
        public void LoadNoteficationData()
        {
            chkEnabledNotefications.IsChecked = GeneralNoteficationSettings.IsEnabled;
            using (var deviceEnumerator = new MMDeviceEnumerator())
            {
                using (var deviceCollection = deviceEnumerator.EnumAudioEndpoints(DataFlow.Render, DeviceState.Active))
                {
                    // ToList copies the devices out before the using blocks dispose the collection
                    // and the enumerator.
                    comboOutputDevice.ItemsSource = deviceCollection.ToList();
                    comboOutputDevice.SelectedItem = comboOutputDevice.Items.OfType<MMDevice>().Where(item => item.DeviceID == GeneralNoteficationSettings.GENERAL_OUTPUT_SOUND_DEVICE).FirstOrDefault();
                }
            }



            // The notification panel is enabled only while the box is checked, and a null state
            // counts as unchecked.
            StPanelAll.IsEnabled = chkEnabledNotefications.IsChecked.GetValueOrDefault();

            StPanelAll.IsEnabled = chkEnabledNotefications.IsChecked.GetValueOrDefault();
        }

        /// <summary>
        /// Both the checked and unchecked handlers recompute the panel state from the box itself.
        /// </summary>
        private void chkEnabledNotefications_Checked(object sender, RoutedEventArgs e)
        {
            StPanelAll.IsEnabled = chkEnabledNotefications.IsChecked.GetValueOrDefault();
        }

        private void chkEnabledNotefications_Unchecked(object sender, RoutedEventArgs e)
        {
            StPanelAll.IsEnabled = chkEnabledNotefications.IsChecked.GetValueOrDefault();
        }



        /// <summary>
        /// Runs on every close, saved or cancelled, and reloads the in-memory notification table
        /// from the database, replacing any unsaved in-memory edits.
        /// </summary>
        private void window_Closing(object sender, CancelEventArgs e)
        {
            GeneralNoteficationSettings.NoteficationSettings_DataTable = App.KDSManager.DbDataManager.GetNoteficationsSettings();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. A null stays null and interpolates as an empty string.
        /// </summary>
        private static string SqlText(string value) => value?.Replace("'", "''");

        private void SaveNotefiaciontsSettings()
        {
            // Stays empty when no device is selected, because the null cast's property access
            // throws and the catch swallows it.
            string deviceId = "";
            try
            {
                deviceId = ((MMDevice)comboOutputDevice.SelectedItem).DeviceID;
            }
            catch
            {

            }

            // One batch: the general row (TYPE -1) first, then a row per notification type. The
            // loop covers 0 to 17 without 2, which is 17 rows, making 18 UPDATEs in all.
            var totalSqlStr = new StringBuilder();
            totalSqlStr.AppendLine("UPDATE KDS_NOTEFICATION_SETTINGS");
            totalSqlStr.AppendLine($"SET IS_ENABLED = {(chkEnabledNotefications.IsChecked.GetValueOrDefault() ? 1 : 0)}");
            totalSqlStr.AppendLine($", GENERAL_OUTPUT_SOUND_DEVICE = '{SqlText(deviceId)}' ");
            totalSqlStr.AppendLine("WHERE TYPE = -1");
            totalSqlStr.AppendLine("");
            // Type 2 is skipped, so its database row is not touched by this save.
            for (int i = 0; i <= 17; i++)
            {
                if (i == 2)
                    continue;
                // Values come from the in-memory settings for each type, not from controls in this
                // dialog.
                var type_NoteficationSettings = GeneralNoteficationSettings.GetSettingsOfType((NoteficationType)i);


                totalSqlStr.AppendLine("UPDATE KDS_NOTEFICATION_SETTINGS");
                totalSqlStr.AppendLine($"SET MESSAGE = '{SqlText(type_NoteficationSettings.MESSAGE)}'");
                totalSqlStr.AppendLine($", IS_ENABLED = {(type_NoteficationSettings.IsEnabled ? 1 : 0)}");
                totalSqlStr.AppendLine($", IS_SOUNDENABLED = {(type_NoteficationSettings.IsSoundEnabled ? 1 : 0)}");
                totalSqlStr.AppendLine($", IS_ORDERNUMBER_SOUNDENABLED = {(type_NoteficationSettings.IS_ORDERNUMBER_SOUNDENABLED ? 1 : 0)}");
                totalSqlStr.AppendLine($", IS_POPUPMESSAGE_VISIBLE = {(type_NoteficationSettings.IS_POPUPMESSAGE_VISIBLE ? 1 : 0)}");
                totalSqlStr.AppendLine($", TIME_POPUPMESSAGE_VISIBLE = {type_NoteficationSettings.TIME_POPUPMESSAGE_VISIBLE}");
                totalSqlStr.AppendLine($", BACK_COLOR = '{SqlText(type_NoteficationSettings.BACK_COLOR)}'");
                totalSqlStr.AppendLine($", FONT_COLOR = '{SqlText(type_NoteficationSettings.FONT_COLOR)}'");
                totalSqlStr.AppendLine($", FONT_SIZE = {type_NoteficationSettings.FONT_SIZE}");
                // Only two sound types reach the database: Speach is written as 0 and every other
                // sound type as 1.
                totalSqlStr.AppendLine($", SOUND_TYPE = {(type_NoteficationSettings.SOUND_TYPE == SoundType.Speach ? 0 : 1)}");
                totalSqlStr.AppendLine($", SPEACH_TXT = '{SqlText(type_NoteficationSettings.SPEACH_TXT)}'");
                totalSqlStr.AppendLine($", SOUND_FILE_PATH = '{SqlText(type_NoteficationSettings.SOUND_FILE_PATH)}'");
                totalSqlStr.AppendLine($"WHERE TYPE = {i}");

            }

            // The whole batch goes to the database in a single call.
            App.KDSManager.DbDataManager.UpdateNoteficationsSettings(totalSqlStr.ToString());
        }
    }
}
