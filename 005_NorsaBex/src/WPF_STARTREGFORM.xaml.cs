/*
 * Shows a license-status window at startup and adapts its texts and buttons to the license state
 * and remaining days it is given. From there the user can open the activation, demo-registration,
 * extension or contacts windows. The constructor draws the days arc, then adds a POS-type suffix,
 * then swaps "Restaurant" for "Retail", and last applies the per-OpenType setup, which can
 * overwrite the earlier changes. Activate and Try open WPF_REGFORM modally, keep its result for
 * GetResult, and close this window once that result's postback passes. Try shows an animated
 * progress bar through the shared isLoading flag while it looks up the device number off the UI
 * thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GeneralCertify.Helpers;
using ZENMETOR.Util;
using RegistrationHelpers;
using POPsAuthService.Models;

namespace NorsaBex
{
    /// <summary>
    /// Interaction logic for WPF_STARTREGFORM.xaml
    /// </summary>
    public partial class WPF_STARTREGFORM : Window
    {
        /// <summary>
        /// This flag is shared between the UI thread and the animation thread started by Loading.
        /// StopLoading clears it, and that ends the thread's loops.
        /// </summary>
        private bool isLoading = true;
        public OpenType openType;
        /// <summary>
        /// Holds the last result from the registration form opened by Activate or Try. It is null
        /// until one of those returns a result.
        /// </summary>
        private WPF_REGFORM.Result result;
        public WPF_STARTREGFORM(OpenType type, int remanningDays)
        {
            InitializeComponent();
            this.openType = type;
            DrawRemDays(remanningDays);
            // A positive count labels the close button "Continue". The New case below sets it back
            // to "Close".
            if (remanningDays > 0) btn_close.Content = "Continue";
            Models.Enum.PosTypeEnum? posType;
            // No suffix is added when GetPOSType returns null or a POS type not listed in this
            // switch.
            if ((posType = Helper.ActiviationHelper.GetPOSType()) != null)
            {
                switch (posType.Value)
                {
                    case Models.Enum.PosTypeEnum.Queue:
                        this.label.Content += " (QDS)";
                        this.lblHeader.Text += " (QDS)";
                        break;
                    case Models.Enum.PosTypeEnum.Kitchen:
                        this.label.Content += " (KDS)";
                        this.lblHeader.Text += " (KDS)";
                        break;
                    case Models.Enum.PosTypeEnum.CallCenter:
                        this.label.Content += " (Call Center)";
                        this.lblHeader.Text += " (Call Center)";
                        break;
                }
            }
            // This runs before the OpenType switch, so cases that assign fresh header or body text
            // drop both this swap and the POS suffix. That is why NotifyForExtend repeats the swap
            // for its new body text.
            if (clsConfig.appType == clsConfig.AppType.RetailPOS)
            {
                this.label.Content = this.label.Content.ToString().Replace("Restaurant", "Retail");
                this.lblHeader.Text = this.lblHeader.Text.Replace("Restaurant", "Retail");
                this.lblBody.Text = this.lblBody.Text.Replace("Restaurant", "Retail");
            }
            switch (type)
            {
                case OpenType.New:
                    // The "{}" marker in the existing body text takes the day count. For example,
                    // Demo with 5 days shows "5", hides Try, and keeps "Continue" on the close
                    // button.
                    this.lblBody.Text = this.lblBody.Text.Replace("{}", remanningDays.ToString());
                    btn_close.Content = "Close";
                    break;
                case OpenType.Demo:
                    this.lblBody.Text = this.lblBody.Text.Replace("{}", remanningDays.ToString());
                    this.btn_try.Visibility = Visibility.Hidden;
                    break;
                case OpenType.NotifyForExtend:
                    lblMain.Content = "Days Remaining On Purchased License";
                    this.lblHeader.Text = "Your license will expire soon";
                    this.lblBody.Text = "You have " + remanningDays +
                                        " more days to use POPs Restaurant. To use after this period, you must extend your POPs Restaurant license. What would you like to do?";
                    if (clsConfig.appType == clsConfig.AppType.RetailPOS)
                        this.lblBody.Text = this.lblBody.Text.Replace("Restaurant", "Retail");
                    this.btn_extend.Visibility = Visibility.Visible;
                    this.btn_try.Visibility = Visibility.Hidden;
                    // Activate gets a grey background with black text here, the same styling as
                    // the ExpiredFull case, while Extend is made visible.
                    this.btn_activate.Background =
                        new SolidColorBrush(
                            (Color)ColorConverter.ConvertFromString("#FFDCDCDC"));
                    this.btn_activate.Foreground = new SolidColorBrush(Colors.Black);
                    break;
                case OpenType.ExpiredFull:
                    lblMain.Content = "No Days Remaining";
                    this.lblHeader.Text = "Your license has been expired";
                    this.lblBody.Text = "This program has expired, please click on Contact button bellow to get instruction about extending your license. What would you like to do?";
                    this.btn_extend.Visibility = Visibility.Visible;
                    this.btn_try.Visibility = Visibility.Hidden;
                    this.btn_activate.Background =
                        new SolidColorBrush(
                            (Color)ColorConverter.ConvertFromString("#FFDCDCDC"));
                    this.btn_activate.Foreground = new SolidColorBrush(Colors.Black);
                    break;
                case OpenType.ExpiredDemo:
                    lblMain.Content = "No Days Remaining";
                    this.lblHeader.Text = "Your license has been expired";
                    this.lblBody.Text = "This program has been expired, please click on contact button bellow to obtain a new license. What would you like to do?";
                    this.btn_try.Visibility = Visibility.Hidden;
                    break;
                case OpenType.Released:
                    lblMain.Content = "No Activation";
                    this.lblHeader.Text = "Your license has been released";
                    this.lblBody.Text = "This program has been released, please click on contact button bellow to get help. What would you like to do?";
                    this.btn_try.Visibility = Visibility.Hidden;
                    break;
            }

        }

        /// <summary>
        /// The internet check here runs synchronously on the UI thread. Only the first nine stored
        /// entries are passed, with empty strings for the last four, whereas Try passes entries 9
        /// to 12. Any exception is shown in a message window.
        /// </summary>
        private void btn_activate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Helper.ActiviationHelper.IsInternetConnected())
                {
                    new F_BAS_MESSAGE("Done", "Please turn on your internet connection Or try again").ShowDialog();
                    return;
                }
                var frm = new WPF_REGFORM();
                // The store must have at least nine entries here and thirteen in Try. Otherwise
                // indexing throws, and the catch block reports it.
                var arry = Helper.ActiviationHelper.GetDatabaseStore();
                frm.LoadStartUpData(arry[0], arry[1], arry[2], arry[3], arry[4], arry[5], arry[6], arry[7], arry[8],
                    "", "", "", "");
                frm.ShowDialog();
                result = frm.GetResult();
                // When there is no result or it did not pass, this window stays open so the user
                // can pick another option.
                if (result != null)
                {
                    if (result.POPsPostBack.Pass)
                        Close();
                }
            }
            catch (Exception ex)
            {
                new F_BAS_MESSAGE("Done", ex.Message).ShowDialog();
            }
        }

        /// <summary>
        /// Starts the progress animation, prepares a locked registration form with "Demo" agent
        /// fields, checks connectivity, and then asks the service about this machine's hardware
        /// serial and POS license type. Any failure is caught below, which stops the animation and
        /// shows the message.
        /// </summary>
        private async void btn_try_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Loading();
                var regform = new WPF_REGFORM();
                var arry = Helper.ActiviationHelper.GetDatabaseStore();
                regform.LoadStartUpData(arry[0], arry[1], arry[2], arry[3], arry[4], arry[5], arry[6], arry[7], arry[8],
                    arry[9], arry[10], arry[11], arry[12]);
                regform.LockPrimaryKeyTextboxes();
                regform.btn_check.Visibility = Visibility.Collapsed;
                regform.txt_agentReseller.Text =
                    regform.txt_agentName.Text =
                        regform.txt_agentPhone.Text = regform.txt_agentEmail.Text = "Demo";

                // Awaiting work on a pool thread keeps the UI thread free, so the progress bar
                // keeps updating during the check.
                if (await Task.Run(() => !Helper.ActiviationHelper.IsInternetConnected()))
                {
                    StopLoading();
                    new F_BAS_MESSAGE("Done", "Please turn on your internet connection Or try again").ShowDialog();
                    return;
                }

                var res = await Task.Run(() => Helper.REST_Helper.GetDeviceNumberInfo(new POPsData()
                {
                    deviceNumber =
                        HardwareSerial.GenerateHardwareSerial(),
                    popsKeyType = Helper.ActiviationHelper.ConvertPOSTypeToLicenseFor(Helper.ActiviationHelper.GetPOSType())
                }));
                if (res.Pass)
                {
                    // On success the service data is deserialized and copied into the form.
                    // TextBoxesStatus(false) then applies to the filled-in fields.
                    var pDate = Newtonsoft.Json.JsonConvert.DeserializeObject<POPsData>(res.Data);
                    regform.SetTextBoxProductKey(pDate.productKey);
                    regform.txt_bn.Text = pDate.bName;
                    regform.txt_bp.Text = pDate.bPhone;
                    regform.txt_street.Text = pDate.street;
                    regform.txt_city.Text = pDate.city;
                    regform.txt_state.Text = pDate.state;
                    regform.txt_zip.Text = pDate.zip;
                    regform.SetCountryText(pDate.country);
                    regform.txt_contactPhone.Text = pDate.contactPhone;
                    regform.txt_email.Text = pDate.email;
                    regform.txt_agentReseller.Text = pDate.agentReseller;
                    regform.txt_agentName.Text = pDate.agentName;
                    regform.txt_agentEmail.Text = pDate.agentEmail;
                    regform.txt_agentPhone.Text = pDate.agentPhone;
                    regform.TextBoxesStatus(false);
                }
                else
                {
                    // Only failure code 1000 lets the demo continue: the fields are opened for
                    // manual entry, while the agent fields stay disabled with "Demo". Any other
                    // code becomes an exception.
                    if (res.FailedCode == 1000)
                    {
                        regform.TextBoxesStatus(true);
                        regform.txt_agentReseller.IsEnabled =
                            regform.txt_agentName.IsEnabled =
                                regform.txt_agentPhone.IsEnabled = regform.txt_agentEmail.IsEnabled = false;
                    }
                    else throw new Exception("internal error");
                }
                // Stopping before the modal dialog re-enables the buttons and ends the animation
                // thread. The call after the dialog only resets the same state again.
                StopLoading();
                regform.IsDemo = true;
                regform.ShowDialog();
                StopLoading();
                result = regform.GetResult();
                if (result != null)
                {
                    if (result.POPsPostBack.Pass)
                        Close();
                }
            }
            catch (Exception ex)
            {
                StopLoading();
                new F_BAS_MESSAGE("Done", ex.Message).ShowDialog();
            }
        }

        /// <summary>
        /// Disables both action buttons and starts a background thread, which does not keep the
        /// process alive. The thread sweeps p1 from 0 to 99 one step every 100 ms, about ten
        /// seconds per sweep, and repeats while isLoading stays true.
        /// </summary>
        private void Loading()
        {
            isLoading = true;
            btn_try.IsEnabled = btn_activate.IsEnabled = false;
            new Thread(() =>
            {
                while (isLoading)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        // The flag is checked before every step, so after StopLoading the thread
                        // leaves within about one step.
                        if (!isLoading)
                        {
                            break;
                        }
                        // Dispatcher.Invoke is synchronous, so the UI thread reads i before the
                        // loop increments it.
                        this.Dispatcher.Invoke(() =>
                        {
                            p1.Value = i;
                        });
                        Thread.Sleep(100);
                    }

                }
            }){ IsBackground = true}.Start();
        }

        /// <summary>
        /// Re-enables the buttons, resets the bar, and clears the flag that ends the Loading
        /// thread.
        /// </summary>
        private void StopLoading()
        {
            btn_try.IsEnabled = btn_activate.IsEnabled = true;
            p1.Value = 0;
            isLoading = false;
        }

        /// <summary>
        /// Opens the extension window with the current product key filled in. On a passing postback
        /// it extends the license by the whole days between the returned start and expiry dates,
        /// then closes this window. This local result hides the field, so GetResult does not report
        /// the extension outcome.
        /// </summary>
        private void btn_extend_Click(object sender, RoutedEventArgs e)
        {
            var frm = new WPF_EXTEND();
            frm.textBox.Text = Helper.ActiviationHelper.GetInfo().Product_Key;
            frm.ShowDialog();
            var result = frm.GetResult();
            if (result != null)
            {
                if (result.POPsPostBack.Pass)
                {
                    try
                    {
                        var startDate = Util.StringToDateTime(result.POPsPostBack.StartDate);
                        var expDate = Util.StringToDateTime(result.POPsPostBack.ExpDate);
                        // TimeSpan.Days drops partial days: dates 365 days and 6 hours apart give
                        // 365. A date that cannot be parsed throws, and the catch below reports
                        // it.
                        int days = (expDate - startDate).Days;
                        Helper.ActiviationHelper.Extend(days, result.POPsPostBack.LicenseType, false);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        new F_BAS_MESSAGE("Done", ex.Message).ShowDialog();
                    }
                }
            }
        }

        private void DrawRemDays(int remDays)
        {
            this.lblDays.Content = remDays.ToString();
            // Thirty days map to a full arc of 359.9 degrees. For example, 15 days gives 15 / 30 ×
            // 359.9 = 179.95. Counts above 30 go past a full turn, and negative counts give
            // negative angles.
            this.arc.EndAngle = remDays / (double)30 * 359.9;
            // Ten or fewer days, including zero or negative, turn the arc and the count red.
            // Otherwise both keep their existing colors.
            if (remDays <= 10)
            {
                this.arc.Stroke = new SolidColorBrush(Colors.Red);
                this.lblDays.Foreground = new SolidColorBrush(Colors.Red);
            }

        }

        /// <summary>
        /// Returns the stored registration result. It is null if neither Activate nor Try produced
        /// one.
        /// </summary>
        public WPF_REGFORM.Result GetResult()
        {
            return result;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void textBlock1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opened with Show rather than ShowDialog, so this window stays usable and each click
            // opens another contacts window.
            new WPF_CONTACTS().Show();
        }

        /// <summary>
        /// The constructor switches on these states to choose the texts and which buttons are
        /// shown.
        /// </summary>
        public enum OpenType
        {
            New = 0,
            Demo = 1,
            Released = 2,
            NotifyForExtend = 3,
            ExpiredDemo = 4,
            ExpiredFull = 5
        }
    }
}
