using System.Windows;
using GeneralCertify.Helpers;
using POPsAuthService.Models;
using NorsaBex.Helper;

namespace NorsaBex
{
    /// <summary>
    /// The extend window of the start form: sends the product key in textBox to the licence server
    /// (REST_Helper.ExtendProductKey). GetResult holds the server's reply; on a pass the window closes
    /// and the caller writes the new period.
    /// </summary>
    public partial class WPF_EXTEND : Window
    {
        private WPF_REGFORM.Result result;

        public WPF_EXTEND()
        {
            InitializeComponent();
        }

        private void btn_extend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var pData = new POPsData
                {
                    productKey = textBox.Text.Trim(),
                    deviceNumber = HardwareSerial.GenerateHardwareSerial(),
                    popsKeyType = ActiviationHelper.ConvertPOSTypeToLicenseFor(ActiviationHelper.GetPOSType())
                };
                var postBack = REST_Helper.ExtendProductKey(pData);
                result = new WPF_REGFORM.Result(postBack, postBack.LicenseType == POPsGenerateKeyData.LicenseTypeEnum.Demo ? KeyStatus.Demo : KeyStatus.Full,
                    pData, postBack.LicenseType);
                if (postBack.Pass)
                    Close();
                else
                    WPF_REGFORM.MessageHandling(postBack.FailedCode ?? 999);
            }
            catch
            {
                WPF_REGFORM.MessageHandling(999);//Registration Failed, Check your internet connection
            }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Null when nothing was sent.
        /// </summary>
        public WPF_REGFORM.Result GetResult()
        {
            return result;
        }
    }
}
