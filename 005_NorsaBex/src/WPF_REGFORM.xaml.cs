/*
 * Registration dialog that collects a product key split across six boxes, plus business, contact
 * and agent details, then sends them to a registration service through REST_Helper. Before showing
 * the window, the caller sets IsDemo and may prefill fields with LoadStartUpData,
 * SetTextBoxProductKey, TextBoxesStatus or LockPrimaryKeyTextboxes. The check button asks the
 * service whether the typed key was released and, if the service holds details for it, fills in
 * the form and locks it. The register button validates the form and builds a POPsData from the
 * form and the device info. It then calls Register or RegisterDemo and keeps the outcome in a
 * Result, which GetResult returns after the window closes.
 */
using ZENMETOR.POS.App;
using ZENMETOR.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GeneralCertify.Helpers;
using GeneralCertify.Models;
using POPsAuthService.Models;
using NorsaBex.Helper;

namespace NorsaBex
	{
    /// <summary>
    /// Interaction logic for WPF_REGFORM.xaml
    /// </summary>
    public partial class WPF_REGFORM : Window
        {
        /// <summary>
        /// Set by the caller before registering. When true, the six key boxes and the agent email
        /// are not validated, and RegisterDemo is called, which supplies the product key from the
        /// service.
        /// </summary>
        public bool IsDemo = false;

        /// <summary>
        /// Snapshot of one registration attempt, built only in btn_register_Click once the service
        /// has answered. It pairs the service reply with the data that was sent and the key status
        /// implied by IsDemo.
        /// </summary>
        public class Result
            {
            public POPsPostBack POPsPostBack { get; private set; }
            public POPsData POPsData { get; private set; }
            public KeyStatus KeyStatus { get; private set; }

            public POPsGenerateKeyData.LicenseTypeEnum KeyType { get; private set; }

            public Result( POPsPostBack postBack, KeyStatus keyStatus, POPsData pData, POPsGenerateKeyData.LicenseTypeEnum keyType )
                {
                POPsPostBack = postBack;
                POPsData = pData;
                KeyType = keyType;
                KeyStatus = keyStatus;
                }
            }

        /// <summary>
        /// Stays null until a registration call returns, whether that call passed or failed. A
        /// validation failure or an exception leaves the previous value in place.
        /// </summary>
        private Result result = null;
        public WPF_REGFORM()
            {
            InitializeComponent();
            // For the cloud app type, one word in the header text is replaced, so the same window
            // serves both app types.
            if ( clsConfig.appType == clsConfig.AppType.POPsCloud )
                txtPOPs.Text = txtPOPs.Text.Replace( "Resturant", "Retail" );
            // Lets the window be dragged by pressing the left mouse button anywhere on it.
            this.MouseDown += new MouseButtonEventHandler( Window_MouseDown );
            // Only the first key box gets the paste handler, and that handler spreads a whole
            // pasted key over all six boxes.
            DataObject.AddPastingHandler( txt_product1, OnPaste );
            // The country list comes from a newline-separated string, and RemoveEmptyEntries drops
            // blank lines. It is kept as a List<string> because SetCountryText casts ItemsSource
            // back to that type to add countries that are not in the list.
            this.cmb_countries.ItemsSource = Strings.countries.Split( new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries ).ToList();
            }

        private void Window_MouseDown( object sender, MouseButtonEventArgs e )
            {
            if ( e.ChangedButton == MouseButton.Left )
                this.DragMove();
            }

        /// <summary>
        /// Prefills the form from values the caller already holds. The device number is always
        /// generated from this machine's hardware rather than passed in. If any assignment throws,
        /// the rest are skipped and the exception message is shown.
        /// </summary>
        public void LoadStartUpData( string businessPhone, string businessName, string street, string city,
            string state, string zipCode, string country, string contactPhone, string email, string agentReseller, string agentName, string agentPhone, string agentEmail )
            {
            try
                {

                txt_dv.Text = HardwareSerial.GenerateHardwareSerial();
                txt_bp.Text = businessPhone;
                txt_bn.Text = businessName;
                txt_street.Text = street;
                txt_city.Text = city;
                txt_state.Text = state;
                txt_zip.Text = zipCode;
                // Goes through SetCountryText so that a country absent from the list is added
                // instead of being lost.
                SetCountryText( country );
                txt_contactPhone.Text = contactPhone;
                txt_email.Text = email;
                txt_agentReseller.Text = agentReseller;
                txt_agentName.Text = agentName;
                txt_agentPhone.Text = agentPhone;
                txt_agentEmail.Text = agentEmail;
                }
            catch ( Exception ex )
                {
                F_BAS_MESSAGE msg = new F_BAS_MESSAGE( "Done", ex.Message );
                msg.ShowDialog();
                }
            }


        /// <summary>
        /// Validates every field, then sends the form to the registration service. The window
        /// closes only when the service reports success; otherwise it stays open after the failure
        /// message, so the user can correct the form and retry.
        /// </summary>
        private void btn_register_Click( object sender, RoutedEventArgs e )
            {
            bool b = true;

            // The wait dialog is created up front but shown only after validation passes, so no
            // wait dialog appears for a form error.
            using ( F_BAS_WAIT w = new F_BAS_WAIT() )

                try
                    {
                    // Joins the six boxes with dashes, so ABCDE, FGHIJ and so on become
                    // ABCDE-FGHIJ-... With every box empty the result is five dashes. The
                    // whitespace test below therefore never fails on its own, and in full mode it
                    // is the six per-box checks that reject an empty key.
                    string productKeys = GetTextBoxProductKey()?.ToUpper();
                    bool updateCustomerInfo = true;
                    POPsPostBack postBack = new POPsPostBack();
                    // Every validator runs and its result is collected rather than stopping at the
                    // first failure, so every invalid field gets its red border in one pass.
                    var keyValues = new List<bool>();
                    // In demo mode the key comes from the service, so the key boxes and the agent
                    // email are not checked.
                    if( !IsDemo )
                        {
                        keyValues.Add( VaildateRequiredTextbox( this.txt_product1 ) );
                        keyValues.Add( VaildateRequiredTextbox( this.txt_product2 ) );
                        keyValues.Add( VaildateRequiredTextbox( this.txt_product3 ) );
                        keyValues.Add( VaildateRequiredTextbox( this.txt_product4 ) );
                        keyValues.Add( VaildateRequiredTextbox( this.txt_product5 ) );
                        keyValues.Add( VaildateRequiredTextbox( this.txt_product6 ) );
                        keyValues.Add( VaildateEmailTextbox( this.txt_agentEmail ) );
                        }
                    keyValues.Add( VaildateRequiredTextbox( this.txt_dv ) );
                    keyValues.Add( VaildateRequiredTextbox( this.txt_bp ) );
                    keyValues.Add( VaildateRequiredTextbox( this.txt_bn ) );
                    keyValues.Add( VaildateEmailTextbox( this.txt_email ) );                   
                    keyValues.Add( VaildateRequiredTextbox( this.txt_contactPhone ) );                   
                    keyValues.Add( VaildateRequiredTextbox( this.txt_agentReseller ) );                  
                    keyValues.Add( VaildateRequiredTextbox( this.txt_agentName ) );
                    keyValues.Add( VaildateRequiredTextbox( this.txt_agentPhone ) );
                    keyValues.Add( VaildateComboTextbox( this.cmb_countries ) );

                    // Any failed check, or an empty joined key, stops here with message 998 before
                    // any network call is made.
                    if( keyValues.Contains( false ) || string.IsNullOrWhiteSpace( productKeys ) )
                        {
                        MessageHandling( 998 );//Please fill all required data
                        return;
                        }

                    w.FN_Show();

                    // Hardware identifiers are read fresh for each attempt and sent with the
                    // registration. The device number also goes into the top-level deviceNumber
                    // field.
                    DeviceDetails dInfo = HardwareSerial.GetDeviceInfo();
                    var deviceInfo = new POPsAuthService.Models.DeviceInfo
                        {
                        DeviceNumber = dInfo.DeviceNumber,
                        CpuID = dInfo.CpuID,
                        MotherBoardID = dInfo.BaseID,
                        BiosID = dInfo.BiosID,
                        MacAddress = dInfo.MacID,
                        HardiskID = dInfo.HardiskID,
                        Active = true
                        };


                    // Business phone and name are sent trimmed and lowercased, the other text
                    // fields only trimmed, and the country as the combo's text. The version is the
                    // entry assembly's product version, and the key type follows the running POS
                    // type.
                    var postData = new POPsData()
                        {
                        productKey = productKeys,
                        deviceNumber = dInfo.DeviceNumber,
                        bPhone = txt_bp.Text.Trim().ToLower(),
                        bName = txt_bn.Text.Trim().ToLower(),
                        street = txt_street.Text.Trim(),
                        city = txt_city.Text.Trim(),
                        state = txt_state.Text.Trim(),
                        zip = txt_zip.Text.Trim(),
                        country = cmb_countries.Text,
                        contactPhone = txt_contactPhone.Text.Trim(),
                        email = txt_email.Text.Trim(),
                        agentReseller = txt_agentReseller.Text.Trim(),
                        agentName = txt_agentName.Text.Trim(),
                        agentPhone = txt_agentPhone.Text.Trim(),
                        agentEmail = txt_agentEmail.Text.Trim(),
                        certify_code = txt_certifycode.Text.Trim(),
                        CurrentVersion = FileVersionInfo.GetVersionInfo( Assembly.GetEntryAssembly().Location ).ProductVersion,
                        popsKeyType = ActiviationHelper.ConvertPOSTypeToLicenseFor( ActiviationHelper.GetPOSType() ),
                        deviceInfo = deviceInfo
                        };
                    if ( updateCustomerInfo )
                        {
                        if ( IsDemo )
                            {
                            // The demo call returns a product key chosen by the service, which
                            // replaces the dashed text taken from the boxes.
                            postBack = REST_Helper.RegisterDemo( postData );
                            postData.productKey = postBack.Product_Key;
                            }
                        else
                            postBack = REST_Helper.Register( postData );

                        // Whatever certify key the service returns overwrites the one typed into
                        // the certify box.
                        postData.certify_code = postBack.Cerify_Key;
                        }
                  
                    // After the call, phone and name are reset to their trimmed original casing,
                    // so the Result carries what the user typed rather than the lowercased values
                    // that were sent.
                    postData.bPhone = txt_bp.Text.Trim();
                    postData.bName = txt_bn.Text.Trim();

                    
                    // On failure, the service's FailedCode picks the message. If FailedCode has no
                    // value, reading Value throws and the catch below shows 999 instead.
                    if ( !postBack.Pass )
                        {
                        MessageHandling( postBack.FailedCode.Value );
                        // A Result is kept even for a failed attempt, so after the window closes
                        // the caller can read the reply and its failure code.
                        result = new Result( postBack, IsDemo ? KeyStatus.Demo : KeyStatus.Full, postData, postBack.LicenseType );
                        }
                    else if ( postBack.Pass == b )
                        {
                        // Success path: confirm to the user, store the Result, then close so the
                        // caller can read it through GetResult.
                        var msg = new F_BAS_MESSAGE( "Done", "The registration has been successfully done" );
                        msg.ShowDialog();
                        result = new Result( postBack, IsDemo ? KeyStatus.Demo : KeyStatus.Full, postData, postBack.LicenseType );
                        Close();
                        }
                    }
                catch
                    {
                    // Any exception in the attempt, including errors raised by the REST_Helper
                    // calls, ends with the generic connection message 999.
                    MessageHandling( 999 );//Registration Failed, Check your internet connection
                    }
            }

        /// <summary>
        /// Passes when the countries combo has non-blank text after trimming, whether that text was
        /// picked from the list or typed.
        /// </summary>
        private bool VaildateComboTextbox( object mb_countries )
            {
            return !string.IsNullOrEmpty( cmb_countries.Text.Trim() );
            }
        /// <summary>
        /// The pattern needs a local part of word characters, dots or hyphens, then an @, a host
        /// name, and one or more dot groups of at least two word characters each. A host with no
        /// dot, or one ending in a single-letter part, therefore fails. A failing box is cleared
        /// and outlined red; a passing one gets the ButtonNormalBorder resource back.
        /// </summary>
        private bool VaildateEmailTextbox( TextBox txtEmail )
            {
            Regex emailRegex = new Regex( @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$" );
            Match match = emailRegex.Match( txtEmail.Text );
            if ( !match.Success )
                {
                txtEmail.BorderBrush = new SolidColorBrush( Colors.Red );
                txtEmail.Text = "";
                return false;
                }
            else
                txtEmail.BorderBrush = this.Resources[ "ButtonNormalBorder" ] as SolidColorBrush;
            return true;
            }


        private void btn_close_Click( object sender, RoutedEventArgs e )
            {
            this.Close();
            }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
            {
            this.Close();
            }

        /// <summary>
        /// Shows the certify code box and opens the registration web form in the default browser. A
        /// code obtained there is read from txt_certifycode when the user registers.
        /// </summary>
        private void btn_offline_Click( object sender, RoutedEventArgs e )
            {
            brdr_certify.Visibility = Visibility.Visible;
            System.Diagnostics.Process.Start( "http://registration.example/Forms/Register.aspx" );
            }

        /// <summary>
        /// Fails on blank text or on any '[' character. A failing box is cleared and outlined red,
        /// so the user must retype the value; a passing box gets the normal border back.
        /// </summary>
        private bool VaildateRequiredTextbox( TextBox txtbox )
            {
            if ( txtbox.Text.Trim() == "" || txtbox.Text.Contains("[") )
                {
                txtbox.BorderBrush = new SolidColorBrush( Colors.Red );
                txtbox.Text = string.Empty; // To make Textboxes appear empty
                return false;
                }
            else
                txtbox.BorderBrush = ( ( System.Windows.Media.Brush )this.Resources[ "ButtonNormalBorder" ] ) as SolidColorBrush;
            return true;
            }

        private void txt_TextInput( object sender, TextCompositionEventArgs e )
            {

            }



        private static bool IsValid( string str )
            {
            return true;
            }

        private void TextBox_Changed( object sender, EventArgs e )
            {
            }

        /// <summary>
        /// Static, so callers outside this window can show the same messages. It maps a numeric
        /// code to dialog text: this form raises 998 and 999 itself, and btn_check_click passes
        /// 1001 and 1002 from the service's FailedCode. A code that is not listed still shows a
        /// dialog, with an empty message.
        /// </summary>
        public static void MessageHandling( int code, string Notes = null )
            {
            string msg = "";
            switch ( code )
                {
                case 997:// Can't Insert any Values that contains '['
                    msg = "Error: Can't Register Values that contains '[' ";
                    break;
                case 996:// Registration Failed, Check your information's
                    msg = "Error: Registration Failed, Check your information's ";
                    break;
                case 998:// Please fill all required data
                    msg = "Please fill all required data ";
                    break;
                case 999:// Registration Failed, Check your internet connection
                    msg = "Error: Registration Failed, Check your internet connection ";
                    break;
                case 1002: // Product key doesn't exist
                    msg = "Error: Product key does not exist!";
                    break;
                case 1001: // Product key is already in use
                    msg = "Error: Product key is already in use!";
                    break;
                case 1003: // Device number is already in use
                    msg = "Error: Device number is already in use! \n\nPlease Update your key from online portal";
                    break;
                case 1004:// Incorrect business name or business phone
                    msg = "Error: Incorrect business name or business phone";
                    break;
                case 1005://Key Type Mismatch
                    msg = "Error: Product Key type is mismatch with POS type";
                    break;
                case 1006:
                    msg = "Error: The Current version is newer than the last used version, Install the compatible version with your backup then update";
                    break;
                case 1008: // Release count greater than 2
                    msg = "Error: Can't release any more, max release count reached";
                    break;

                }

            var MSG = new F_BAS_MESSAGE( "Done", msg );
            MSG.ShowDialog();
            }

        /// <summary>
        /// Splits a dashed key into the six boxes in order, and extra parts are ignored. With fewer
        /// than six parts, the index of the first absent part throws and the exception is caught.
        /// The boxes before that part keep their new text, and the rest keep their old text. A null
        /// key throws at Split and changes nothing.
        /// </summary>
        public void SetTextBoxProductKey( string productKey )
            {
            try
                {
                string[] keys = productKey.Split( '-' );
                this.txt_product1.Text = keys[ 0 ];
                this.txt_product2.Text = keys[ 1 ];
                this.txt_product3.Text = keys[ 2 ];
                this.txt_product4.Text = keys[ 3 ];
                this.txt_product5.Text = keys[ 4 ];
                this.txt_product6.Text = keys[ 5 ];
                }
            catch
                {
                }
            }

        /// <summary>
        /// Returns the box texts joined with dashes, neither trimmed nor uppercased. The register
        /// handler uppercases the result itself.
        /// </summary>
        public string GetTextBoxProductKey()
            {
            try
                {
                return this.txt_product1.Text + '-' + this.txt_product2.Text + '-' + this.txt_product3.Text + '-' + this.txt_product4.Text + '-' + this.txt_product5.Text + '-' + this.txt_product6.Text;
                }
            catch
                {
                return "";
                }
            }

        /// <summary>
        /// Disables all six key boxes so the key can't be edited; nothing in this window enables
        /// them again.
        /// </summary>
        public void LockPrimaryKeyTextboxes()
            {
            this.txt_product1.IsEnabled = this.txt_product2.IsEnabled = this.txt_product3.IsEnabled = this.txt_product4.IsEnabled = this.txt_product5.IsEnabled = this.txt_product6.IsEnabled = false;
            }

        /// <summary>
        /// Empties all six boxes first, then strips dashes from the pasted text and feeds it in one
        /// character at a time, moving on to the next box once the earlier ones reach MaxLength.
        /// With MaxLength 5 on each box, pasting ABCDE-FGHIJ-... puts five characters into each box
        /// and stops once the sixth box is full, dropping anything left over.
        /// </summary>
        private void  OnPaste( object sender, DataObjectPastingEventArgs e )
            {
            txt_product1.Text = txt_product2.Text = txt_product3.Text = txt_product4.Text = txt_product5.Text = txt_product6.Text = "";

            bool isText = e.SourceDataObject.GetDataPresent( DataFormats.UnicodeText, true );
            // If the clipboard holds no text, the boxes are simply left empty.
            if ( !isText )
                return;

            var text = e.SourceDataObject.GetData( DataFormats.UnicodeText ) as string;
            text = text.Replace( "-", "" );
            TextBox tbx = txt_product1;
            for( int i = 0 ; i < text.Length ; i++ )
                {
                tbx.Text += text[ i ];
                // The chain is checked from top to bottom after every character, so tbx ends on
                // the first box that is not yet full. The final check ends the copy once the last
                // box is full.
                if ( txt_product1.Text.Length == tbx.MaxLength )
                    tbx = txt_product2;
                if ( txt_product2.Text.Length == tbx.MaxLength )
                    tbx = txt_product3;
                if ( txt_product3.Text.Length == tbx.MaxLength )
                    tbx = txt_product4;
                if ( txt_product4.Text.Length == tbx.MaxLength )
                    tbx = txt_product5;
                if ( txt_product5.Text.Length == tbx.MaxLength )
                    tbx = txt_product6;
                if ( txt_product6.Text.Length == tbx.MaxLength )
                    break;
                }
            }

        /// <summary>
        /// Null until a registration call returns. The caller reads it after ShowDialog to learn
        /// the outcome.
        /// </summary>
        public Result GetResult()
            {
            return result;
            }

        /// <summary>
        /// Looks up the typed key before registration. If the key was released and the service
        /// holds details for it, the form is filled in and locked. Key-not-found and key-in-use
        /// codes only show their messages. In every other case the fields are unlocked for new
        /// entry.
        /// </summary>
        private void btn_check_click( object sender, RoutedEventArgs e )
            {
            using ( F_BAS_WAIT w = new F_BAS_WAIT() )
                {
                w.FN_Show();
                try
                    {
                 POPsPostBack isKeyReleasedRes = REST_Helper.IsKeyReleased( new POPsData() { productKey = GetTextBoxProductKey() });

                    if ( isKeyReleasedRes.Pass )
                        {
                        POPsData postData = REST_Helper.GetInfoByKey( GetTextBoxProductKey() );
                        // An empty productKey in the reply means the service holds no details for
                        // this key, so the user has to fill them in.
                        if (!string.IsNullOrEmpty(postData.productKey))
                            {
                            this.txt_bn.Text = postData.bName;
                            this.txt_bp.Text = postData.bPhone;
                            this.txt_street.Text = postData.street;
                            this.txt_city.Text = postData.city;
                            this.txt_state.Text = postData.state;
                            this.txt_zip.Text = postData.zip;
                            SetCountryText( postData.country );
                            this.txt_contactPhone.Text = postData.contactPhone;
                            this.txt_email.Text = postData.email;
                            this.txt_agentReseller.Text = postData.agentReseller;
                            this.txt_agentName.Text = postData.agentName;
                            this.txt_agentPhone.Text = postData.agentPhone;
                            this.txt_agentEmail.Text = postData.agentEmail;
                            // Fields filled from the service are locked, so registration sends the
                            // stored details back unchanged.
                            TextBoxesStatus( false );
                            }
                        else 
                             TextBoxesStatus( true );
                        }
                    else
                        {
                        if ( isKeyReleasedRes.FailedCode == 1002 )// key is not exist
                            {
                            MessageHandling( 1002 );
                            }
                        else if ( isKeyReleasedRes.FailedCode == 1001 )
                            {
                            MessageHandling( 1001 );
                            }
                        else
                            {
                            //New Product Key
                            TextBoxesStatus( true );
                            }
                        }
                    }
                catch ( Exception ex )
                    {
                    }
                }
            }

        /// <summary>
        /// Gives every detail field, including the country combo, the same enabled state; the
        /// device number and key boxes are not touched. Afterwards, business name and phone are
        /// locked again whenever this machine is not the device server and both fields already hold
        /// text. That rule overrides enabled=true.
        /// </summary>
        public void TextBoxesStatus( bool enabled )
            {
            this.txt_bn.IsEnabled =
            this.txt_bp.IsEnabled =
            this.txt_street.IsEnabled =
            this.txt_city.IsEnabled =
            this.txt_state.IsEnabled =
            this.txt_zip.IsEnabled =
            this.cmb_countries.IsEnabled =
            this.txt_contactPhone.IsEnabled =
            this.txt_email.IsEnabled =
            this.txt_agentReseller.IsEnabled =
            this.txt_agentName.IsEnabled =
            this.txt_agentPhone.IsEnabled =
            this.txt_agentEmail.IsEnabled = enabled;

            if ( !clsUtil.IsDeviceServer() && !string.IsNullOrEmpty( this.txt_bp.Text ) && !string.IsNullOrEmpty( this.txt_bn.Text ) )
                this.txt_bn.IsEnabled = this.txt_bp.IsEnabled = false;          
            }

        /// <summary>
        /// Selects a country by its text, first adding it to the constructor's list when it is
        /// absent, so a value outside the list can still be shown.
        /// </summary>
        public void SetCountryText( string txt )
            {
            List<string> Countries = (this.cmb_countries.ItemsSource as List<string>);
            if ( !Countries.Contains( txt ) )
                Countries.Add( txt );
            this.cmb_countries.SelectedIndex = Countries.IndexOf( txt );

            }

        /// <summary>
        /// Applies the same name-and-phone lock as TextBoxesStatus, so fields prefilled by
        /// LoadStartUpData before the window loads end up locked on machines that are not the
        /// device server.
        /// </summary>
        private void window_Loaded( object sender, RoutedEventArgs e )
            {
            if ( !clsUtil.IsDeviceServer() && !string.IsNullOrEmpty( txt_bp.Text ) && !string.IsNullOrEmpty( txt_bn.Text ) )
                this.txt_bn.IsEnabled = this.txt_bp.IsEnabled = false;
            }

        /// <summary>
        /// Moves focus to the next key box once the current one holds five characters. The handler
        /// compares the sender against each box, so it can serve any of the first five. The sixth
        /// box has no box after it, so it has no branch.
        /// </summary>
        private void txt_product1_TextChanged( object sender, TextChangedEventArgs e )
            {
            var txt = sender as TextBox;
            if ( txt == txt_product1 && txt.Text.Length == 5 )
                {
                txt_product2.Focus();
                }
            if ( txt == txt_product2 && txt.Text.Length == 5 )
                {
                txt_product3.Focus();
                }
            if ( txt == txt_product3 && txt.Text.Length == 5 )
                {
                txt_product4.Focus();
                }
            if ( txt == txt_product4 && txt.Text.Length == 5 )
                {
                txt_product5.Focus();
                }
            if ( txt == txt_product5 && txt.Text.Length == 5 )
                {
                txt_product6.Focus();
                }
            }
        }
	}
