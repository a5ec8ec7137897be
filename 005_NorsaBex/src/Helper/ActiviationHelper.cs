/*
 * Keeps a point-of-sale install's license state in encrypted registry values, under a folder
 * chosen by POS type, and decides at startup which registration dialog to show. Init or InitEx
 * must run first, because they set PosTypeFolder and the two database delegates that the registry
 * and store-table code below relies on. TryCert_MiddleEast calls VerfiyLicense, which checks the
 * stored certify key, license target and hardware serial, then uses the stored dates in
 * IsHaveProductDaysAndDoExpire to pick a dialog. A completed dialog flows into Register, which
 * rewrites the registry values and the BAS_D store rows. A background task, started once from
 * VerfiyLicense, asks the remote service whether the key was disabled and may mark it Released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using GeneralCertify.Helpers;
using POPsAuthService.Models;
using RegistrationHelpers;
using Models.Enum;

namespace NorsaBex.Helper
{
    /// <summary>
    /// Every member is static, so the folder, delegates and POS type are shared across the process,
    /// and a second Init call replaces them for every caller.
    /// </summary>
    public class ActiviationHelper
    {
        public const string IP = "pos-vendor.example";
        /// <summary>
        /// Number of days passed to the dialog when no license exists yet or the stored one is New.
        /// </summary>
        public const int DEMO_PERIOD = 30;
        /// <summary>
        /// A Full license whose remaining days are at or below this count gets an extend reminder;
        /// for example, 25 days left shows the dialog and 31 days left shows nothing.
        /// </summary>
        public const int NONTIFY_PERIOD = 30;
        /// <summary>
        /// Registry folder that every read and write below uses; it stays null until SetPOSType or
        /// SetPOSTypeInt runs.
        /// </summary>
        public static string PosTypeFolder { get; set; }
        /// <summary>
        /// Used for every POS type other than Kitchen, Queue and CallCenter, so those other types
        /// share one set of license values.
        /// </summary>
        public const string REGFOLDER_Default = "CEPOPRest12";
        public const string REGFOLDER_KDS = "CEPOPRest12_KDS";
        public const string REGFOLDER_QDS = "CEPOPRest12_QDS";
        public const string REGFOLDER_CallCenter = "CEPOPRest12_CALLCENTER";
        static readonly string certify_path = Path.Combine(Application.StartupPath, "Pos_Certify.ini");

        /// <summary>
        /// Supplied by Init; the execute delegate receives one newline-separated batch of
        /// statements, and the select delegate returns a single string value per query.
        /// </summary>
        static Action<string> ExecuteDatabaseQueryDelegate;
        static Func<string, string> SelectDatabaseQueryDelegate;

        /// <summary>
        /// Null until a SetPOSType call; while it is null, the Init overload without a type throws.
        /// </summary>
        public static PosTypeEnum? CurrentPosType { get; set; } = null;

        /// <summary>
        /// Takes a raw int; a value that matches no named case still works and falls to the default
        /// registry folder.
        /// </summary>
        public static void InitEx(int posType, Func<string, string> selectDatabaseQueryDelegate, Action<string> executeDatabaseQueryDelegate)
        {
            SetPOSTypeInt(posType);
            SelectDatabaseQueryDelegate = selectDatabaseQueryDelegate;
            ExecuteDatabaseQueryDelegate = executeDatabaseQueryDelegate;
        }

        public static void Init(PosTypeEnum posType, Func<string, string> selectDatabaseQueryDelegate, Action<string> executeDatabaseQueryDelegate)
        {
            InitEx((int)posType, selectDatabaseQueryDelegate, executeDatabaseQueryDelegate);
        }


        /// <summary>
        /// Reuses a POS type set earlier through SetPOSType, so that call must come first or this
        /// throws.
        /// </summary>
        public static void Init(Func<string, string> selectDatabaseQueryDelegate, Action<string> executeDatabaseQueryDelegate)
        {
            if (!GetPOSType().HasValue)
                throw new Exception("PosType not set");

            InitEx((int)GetPOSType().Value, selectDatabaseQueryDelegate, executeDatabaseQueryDelegate);
        }
        /// <summary>
        /// Status null or New opens the new-registration dialog with the trial days, and Released
        /// and Expired map straight to their dialogs. Demo and Full both check the remaining days.
        /// For a Full status, the stored license type decides further: a Full license type with
        /// days left shows nothing unless the reminder threshold is reached. Any other license
        /// type, or a missing record, shows no dialog.
        /// </summary>
        public static void TryCert_MiddleEast()
        {
            var status = VerfiyLicense();
            var ltypeVerify = GetInfo()?.LicenseType;
            if (status == null || status == KeyStatus.New)
            {
                ShowRegDialog(WPF_STARTREGFORM.OpenType.New, DEMO_PERIOD);
            }
            else
            {
                if (status == KeyStatus.Demo)
                {
                    var remainDays = 0;
                    // This call also rewrites the last-use date and, once the period is exceeded,
                    // sets the status to Expired.
                    if (IsHaveProductDaysAndDoExpire(out remainDays))
                        ShowRegDialog(WPF_STARTREGFORM.OpenType.Demo, remainDays);
                    else
                        ShowRegDialog(WPF_STARTREGFORM.OpenType.ExpiredDemo);
                }
                else if (status == KeyStatus.Released)
                {
                    ShowRegDialog(WPF_STARTREGFORM.OpenType.Released);
                }
                else if (status == KeyStatus.Expired)
                {
                    ShowRegDialog(WPF_STARTREGFORM.OpenType.ExpiredFull);
                }
                else if (status == KeyStatus.Full)
                {
                    var remainDays = 0;
                    switch (ltypeVerify)
                    {
                        case POPsGenerateKeyData.LicenseTypeEnum.Demo:
                            if (IsHaveProductDaysAndDoExpire(out remainDays))
                                ShowRegDialog(WPF_STARTREGFORM.OpenType.Demo, remainDays);
                            else
                                ShowRegDialog(WPF_STARTREGFORM.OpenType.ExpiredDemo);
                            break;
                        case POPsGenerateKeyData.LicenseTypeEnum.Full:
                            if (IsHaveProductDaysAndDoExpire(out remainDays))
                            {
                                // Example: 12 days left opens NotifyForExtend with 12, while 45
                                // days left opens nothing and startup goes on.
                                if (remainDays <= NONTIFY_PERIOD)
                                {
                                    ShowRegDialog(WPF_STARTREGFORM.OpenType.NotifyForExtend, remainDays);
                                }
                            }
                            else
                            {
                                ShowRegDialog(WPF_STARTREGFORM.OpenType.ExpiredFull);
                            }
                            break;
                    }

                }
            }
        }
        /// <summary>
        /// Blocks until the modal form closes, and registers only when the form produced a result;
        /// the default of 0 days is used for dialog types that show no count.
        /// </summary>
        static void ShowRegDialog(WPF_STARTREGFORM.OpenType openType, int days = 0)
        {
            var frm = new WPF_STARTREGFORM(openType, days);
            frm.ShowDialog();

            var result = frm.GetResult();
            if (result != null)
                Register(result.POPsPostBack, result.KeyStatus, result.POPsData, result.KeyType);
        }

        /// <summary>
        /// Does nothing unless the service reply passed. The store rows are updated before the
        /// registry, then the period is worked out. When the reply has both dates, the period is
        /// their whole-day difference, so a start and expiry 90 days apart give 90. Without an
        /// expiry, the period comes from the product key. Without a start date, the start is taken
        /// as now.
        /// </summary>
        static void Register(POPsPostBack result, KeyStatus status, POPsData pdata, POPsGenerateKeyData.LicenseTypeEnum licenseType)
        {
            try
            {
                if (result.Pass)
                {
                    UpdateStoreInfo(pdata);

                    if (!string.IsNullOrEmpty(result.StartDate))
                    {
                        var startDate = Util.StringToDateTime(result.StartDate);
                        var expDate = Util.StringToDateTime(result.ExpDate);
                        var period = 0;
                        // The date-derived period is used only when the reply carries an expiry;
                        // otherwise the product key decides it.
                        if (!string.IsNullOrEmpty(result.ExpDate))
                            period = (expDate - startDate).Days;
                        else
                            period = KeysGenerator.GetExpPeriod(pdata.productKey);
                        WriteRegisteryInfo(pdata, status, startDate, period, licenseType);
                    }
                    else
                    {
                        WriteRegisteryInfo(pdata, status, licenseType);
                    }
                    // The service restart is queued on the thread pool and not awaited, so
                    // Register returns before it finishes.
                    Task.Run(() => ZENMETOR.Util.clsUtil.RestartPOPsService());

                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box, and registry or database values written
                // before the failure stay in place.
                new ZENMETOR.Util.F_BAS_MESSAGE("Done", ex.Message).ShowDialog();
            }
        }
        /// <summary>
        /// Keeps the stored product key, phone, name and certify key but writes the new period. It
        /// also resets both the start and last-use dates to now, so the period counts from today.
        /// The status becomes Demo for a Demo license and Full for any other, and the license type
        /// itself is left as it was. With fromUpdater set, the message and the service restart are
        /// skipped. With no stored record, GetInfo returns null and the resulting exception is
        /// shown as a message.
        /// </summary>
        public static void Extend(int period, POPsGenerateKeyData.LicenseTypeEnum ltype, bool fromUpdater = false)
        {
            try
            {
                WriteCirticalData(GetInfo().Product_Key, GetInfo().BusinessPhone, GetInfo().BusinessName, GetInfo().Certify_Key, period.ToString());
                RegistryHelper.Write(PosTypeFolder, "DATA1", EncryptDecrypt.Encrypt(Util.DateTimeToString(DateTime.Now))); //starte date
                RegistryHelper.Write(PosTypeFolder, "DATA2", EncryptDecrypt.Encrypt(Util.DateTimeToString(DateTime.Now)));
                if (ltype == POPsGenerateKeyData.LicenseTypeEnum.Demo)
                    WriteType(KeyStatus.Demo);
                else
                    WriteType(KeyStatus.Full);

                if (!fromUpdater)
                {
                    new ZENMETOR.Util.F_BAS_MESSAGE("Done", "Your license has been extended successfully").ShowDialog();
                    Task.Run(() => ZENMETOR.Util.clsUtil.RestartPOPsService());
                }
            }
            catch (Exception ex)
            {
                new ZENMETOR.Util.F_BAS_MESSAGE("Done", ex.Message).ShowDialog();
            }

        }

        /// <summary>
        /// Only the status value changes; every other stored value is kept, and VerfiyLicense then
        /// returns Released before any other check.
        /// </summary>
        public static void Release()
        {
            WriteType(KeyStatus.Released);
            Task.Run(() => ZENMETOR.Util.clsUtil.RestartPOPsService());
        }

        /// <summary>
        /// Registration without service dates starts today and takes its period from the product
        /// key.
        /// </summary>
        static void WriteRegisteryInfo(POPsData pdata, KeyStatus status, POPsGenerateKeyData.LicenseTypeEnum KeyType)
        {
            WriteRegisteryInfo(pdata, status, DateTime.Now, KeysGenerator.GetExpPeriod(pdata.productKey), KeyType);
        }
        /// <summary>
        /// Stored value layout: DATA holds the packed key fields, DATA1 the start date and DATA2
        /// the last-use date. DATA3 holds the status number, DATA4 the address and agent fields,
        /// DATA5 the key type (read back as LicenseFor), DATA6 the license type and DATA7 the
        /// hardware serial. Phone and name are stored in lower case.
        /// </summary>
        static void WriteRegisteryInfo(POPsData pdata, KeyStatus status, DateTime startDate, int period, POPsGenerateKeyData.LicenseTypeEnum KeyType)
        {
            var pkey = pdata.productKey;
            var phone = pdata.bPhone.ToLower();
            var name = pdata.bName.ToLower();
            var cKey = pdata.certify_code;

            WriteCirticalData(pkey, phone, name, cKey, period.ToString());
            RegistryHelper.Write(PosTypeFolder, "DATA1", EncryptDecrypt.Encrypt(Util.DateTimeToString(startDate))); //starte date
            RegistryHelper.Write(PosTypeFolder, "DATA2", EncryptDecrypt.Encrypt(Util.DateTimeToString(DateTime.Now)));
            RegistryHelper.Write(PosTypeFolder, "DATA3", EncryptDecrypt.Encrypt(((int)status).ToString()));

            // Pieces are joined with " [ "; GetInfo splits on '[' and trims each piece, so a value
            // containing '[' would spill into extra pieces and shift every later field.
            RegistryHelper.Write(PosTypeFolder, "DATA4", EncryptDecrypt.Encrypt(pdata.street + " [ " + pdata.city + " [ " + pdata.state + " [ " + pdata.zip + " [ " + pdata.country
                + " [ " + pdata.contactPhone + " [ " + pdata.email + " [ " + pdata.agentReseller + " [ " + pdata.agentName + " [ " + pdata.agentPhone + " [ " + pdata.agentEmail));

            // GetInfo parses this number back as the LicenseForEnum that VerfiyLicense compares
            // with the POS type.
            RegistryHelper.Write(PosTypeFolder, "DATA5", EncryptDecrypt.Encrypt(((int)pdata.popsKeyType).ToString()));
            RegistryHelper.Write(PosTypeFolder, "DATA6", EncryptDecrypt.Encrypt(((int)KeyType).ToString()));
            // Ties the registration to this machine; VerfiyLicense rejects the license when the
            // stored serial differs from the current one.
            RegistryHelper.Write(PosTypeFolder, "DATA7", EncryptDecrypt.Encrypt(HardwareSerial.GenerateHardwareSerial()));
        }

        /// <summary>
        /// Packs the fields as pKey[phone[name[cKey[period; GetInfo reads them back by position 0
        /// to 4 and parses the fifth as an int, so the order must not change.
        /// </summary>
        private static void WriteCirticalData(string pKey, string phone, string name, string cKey, string period)
        {
            string data = pKey + "[" + phone + "[" + name + "[" +
                cKey + "[" + period.ToString();
            RegistryHelper.Write(PosTypeFolder, "DATA", EncryptDecrypt.Encrypt(data));
        }

        /// <summary>
        /// Overwrites only the status value and leaves the dates, period and device serial
        /// untouched.
        /// </summary>
        public static void WriteType(KeyStatus type)
        {
            RegistryHelper.Write(PosTypeFolder, "DATA3", EncryptDecrypt.Encrypt(((int)type).ToString()));
        }

        public static void WriteLicenseType(POPsGenerateKeyData.LicenseTypeEnum type)
        {
            RegistryHelper.Write(PosTypeFolder, "DATA6", EncryptDecrypt.Encrypt(((int)type).ToString()));
        }

        /// <summary>
        /// Returns Released before any other check. It returns null when the stored license target
        /// differs from this POS type, when the certify key fails, when the stored serial is
        /// missing or differs, or on any exception. Otherwise it returns the stored status. For
        /// example, a Kitchen install whose DATA5 says POS gets null, and TryCert_MiddleEast then
        /// opens the new-registration dialog.
        /// </summary>
        public static KeyStatus? VerfiyLicense()
        {
            try
            {
                if (
                    GetInfo().Type == KeyStatus.Released)
                    return KeyStatus.Released;

                // If no record can be read, GetInfo returns null, and the exception this causes is
                // caught and turned into a null result.
                if (GetInfo().LicenseFor != ConvertPOSTypeToLicenseFor(GetPOSType()))
                {
                    return null;
                }
                bool isOk = IsRegistered();
                var deviceNumber = RegistryHelper.Read(PosTypeFolder, "DATA7");
                if (!string.IsNullOrEmpty(deviceNumber))
                {
                    var currrentDeviceNumber = EncryptDecrypt.Decrypt(deviceNumber);
                    // Compares case-sensitively against the serial generated now, so any change in
                    // the generated serial fails the check.
                    if (string.Compare(currrentDeviceNumber, HardwareSerial.GenerateHardwareSerial(), false) != 0)
                        isOk = false;
                }
                else
                    isOk = false;

                if (!isOk)
                {
                    MessageBox.Show("The Registration information changed\n" +
                            "1-Maybe the service returned an incorrect information\n" +
                            "2-Maybe the device number or business name\\phone changed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                // The task is created unstarted and can be started only while its status is
                // Created, so the disable check runs at most once per process and is not awaited.
                if (checkLicenseDisableTask.Status == TaskStatus.Created)
                    checkLicenseDisableTask.Start();
                // GetBusiData may also copy the registry store details into an empty database
                // before returning.
                return GetBusiData().Type;
            }
            catch
            {
                return null;
            }
        }

        private static Task checkLicenseDisableTask = new Task(new Action(() => CheckLicenseIfDisable()));
        /// <summary>
        /// Runs only when a record exists and a ping succeeds, and it swallows every error. A
        /// passing reply means the key is disabled, so the status becomes Released. The license
        /// type from the reply is stored whether or not it passed, and a non-empty device number
        /// from the service replaces DATA7, which the next VerfiyLicense compares.
        /// </summary>
        public static void CheckLicenseIfDisable()
        {
            try
            {
                var regInfo = GetInfo();
                if (regInfo != null)
                {
                    if (IsInternetConnected())
                    {
                        var postBack = REST_Helper.IsKeyDisabled(new POPsData
                        {
                            productKey = regInfo.Product_Key,
                            deviceNumber = HardwareSerial.GenerateHardwareSerial()
                        });
                        if (postBack.Pass)
                            WriteType(KeyStatus.Released);
                        WriteLicenseType(postBack.LicenseType);
                        if (!string.IsNullOrEmpty(postBack.DeviceNumber))
                        {
                            RegistryHelper.Write(PosTypeFolder, "DATA7", EncryptDecrypt.Encrypt(postBack.DeviceNumber));
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The returned object always comes from the registry. The two queries only decide whether
        /// to restore the store rows: when the database has neither phone nor name, the registry
        /// copy is written back, and when either one is present, nothing is written.
        /// </summary>
        static RegInfo GetBusiData()
        {
            var regInfo = GetInfo();

            if (regInfo == null)
                return null;

            string p = SelectDatabaseQueryDelegate("SELECT FILED2 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//phone
            string n = SelectDatabaseQueryDelegate("SELECT FILED1 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//name

            if (string.IsNullOrEmpty(p) && string.IsNullOrEmpty(n))
            {
                n = regInfo.BusinessName;
                p = regInfo.BusinessPhone;

                UpdateStoreInfo(new POPsData
                {
                    bName = regInfo.BusinessName,
                    bPhone = regInfo.BusinessPhone,
                    street = regInfo.Street,
                    city = regInfo.City,
                    agentEmail = regInfo.AgentEmail,
                    agentPhone = regInfo.AgentPhone,
                    agentName = regInfo.AgentName,
                    agentReseller = regInfo.Agent,
                    contactPhone = regInfo.ContactPhone,
                    country = regInfo.Country,
                    email = regInfo.Email,
                    state = regInfo.State,
                    zip = regInfo.Zipcode,
                    LicenseType = regInfo.LicenseType
                });
            }


            return regInfo;
        }
        /// <summary>
        /// Returns true with the days left while within the period. It returns false with 0 when
        /// unregistered, when the clock is behind the last use, or after expiry, in which case the
        /// status is set to Expired. It returns false with -1 after a message box for any other
        /// error. Example: period 30, start 10 days ago gives 20 left; 30 days gives 0 and still
        /// true; 31 days expires.
        /// </summary>
        public static bool IsHaveProductDaysAndDoExpire(out int remainDays)
        {
            try
            {
                if (!IsRegistered())
                {
                    remainDays = 0;
                    return false;
                }

                RegInfo regInfo = GetBusiData();
                int period = regInfo.Period;

                DateTime startDate = Util.StringToDateTime(EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "DATA1")));
                DateTime lastUse = Util.StringToDateTime(EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "DATA2")));
                // Only dates are compared, so an earlier time on the same day passes, and when the
                // clock is behind, the last-use value is not updated.
                if (lastUse.Date > DateTime.Now.Date)
                {
                    new ZENMETOR.Util.F_BAS_MESSAGE("Done", "The system can not be started due to date difference\n" +
                        "Please correct your date\n\nLast use was in : " + lastUse.ToShortDateString()).ShowDialog();
                    remainDays = 0;
                    return false;
                }
                // The last-use date is saved before the expiry test, so the next run compares
                // against today even if this run expires the license.
                lastUse = DateTime.Now;
                RegistryHelper.Write(PosTypeFolder, "DATA2", EncryptDecrypt.Encrypt(Util.DateTimeToString(lastUse)));
                // TimeSpan.Days truncates, so 10 days and 23 hours count as 10.
                var dif = (lastUse - startDate).Days;
                if (dif <= period)
                {
                    remainDays = period - (lastUse - startDate).Days;
                    return true;
                }
                else
                {
                    remainDays = 0;
                    WriteType(KeyStatus.Expired);
                    return false;
                }
            }
            catch (InvalidOperationException ex)
            {
                // This exception type goes to the caller instead of being shown in a message box
                // like the others.
                throw ex;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                remainDays = -1;
                return false;
            }
        }
        /// <summary>
        /// Recomputes certify key validity from the stored key, name, phone, product key and
        /// license target plus the serial generated now; any exception or missing record gives
        /// false.
        /// </summary>
        public static bool IsRegistered()
        {
            try
            {
                var serial = HardwareSerial.GenerateHardwareSerial();
                var busiData = GetBusiData();
                if (busiData == null)
                    return false;
                return CertifyKeyHelper.IsCertifyKeyValid(busiData.Certify_Key, busiData.BusinessName, busiData.BusinessPhone
                    , serial, busiData.Product_Key, busiData.LicenseFor);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True only for a Full or Demo status; a missing record gives false.
        /// </summary>
        public static bool IsFullOrDemo()
        {
            return GetInfo()?.Type == KeyStatus.Full || GetInfo()?.Type == KeyStatus.Demo;
        }

        /// <summary>
        /// Any failure returns null, such as missing core values, fewer than five packed fields, or
        /// a non-numeric period or status. DATA4 to DATA6 are optional: when absent, the address
        /// fields read as empty or null, the license target defaults to All and the license type to
        /// Subscription.
        /// </summary>
        public static RegInfo GetInfo()
        {
            try
            {
                string data = EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "data"));
                string type = EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "data3"));
                string installionDate = EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "data2"));

                string[] segments = data.Split('[');
                string additionalDataString = "";
                if (RegistryHelper.Read(PosTypeFolder, "data4") != null)
                    additionalDataString = EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "data4"));
                POPsGenerateKeyData.LicenseForEnum lFor = POPsGenerateKeyData.LicenseForEnum.All;
                if (RegistryHelper.Read(PosTypeFolder, "data5") != null)
                    lFor = (POPsGenerateKeyData.LicenseForEnum)int.Parse(EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "data5")));
                POPsGenerateKeyData.LicenseTypeEnum lType = POPsGenerateKeyData.LicenseTypeEnum.Subscription;
                if (RegistryHelper.Read(PosTypeFolder, "data6") != null)
                    lType = (POPsGenerateKeyData.LicenseTypeEnum)int.Parse(EncryptDecrypt.Decrypt(RegistryHelper.Read(PosTypeFolder, "data6")));
                // With no DATA4 the source is "", so Split gives one empty piece: Street becomes
                // "" and every later field null.
                string[] addionalSegments = additionalDataString.Split('[');
                return new RegInfo
                {
                    Product_Key = segments[0],
                    BusinessPhone = segments[1],
                    BusinessName = segments[2],
                    Certify_Key = segments[3],
                    Period = int.Parse(segments[4]),
                    Type = (KeyStatus)int.Parse(type),
                    LicenseFor = lFor,
                    InstallionDate = installionDate,
                    Street = GetValue(addionalSegments, 0),
                    City = GetValue(addionalSegments, 1),
                    State = GetValue(addionalSegments, 2),
                    Zipcode = GetValue(addionalSegments, 3),
                    Country = GetValue(addionalSegments, 4),
                    ContactPhone = GetValue(addionalSegments, 5),
                    Email = GetValue(addionalSegments, 6),
                    Agent = GetValue(addionalSegments, 7),
                    AgentName = GetValue(addionalSegments, 8),
                    AgentPhone = GetValue(addionalSegments, 9),
                    AgentEmail = GetValue(addionalSegments, 10),
                    LicenseType = lType,
                };
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Indexes past the end return null, so records holding fewer address fields still load.
        /// </summary>
        static string GetValue(string[] addionalSegments, int v)
        {
            if (v < addionalSegments.Length)
                return addionalSegments[v]?.Trim();
            else
                return null;
        }

        /// <summary>
        /// Returns 13 values in a fixed order: phone, name, street, city, state, zip, country,
        /// contact, email, agent, agent name, agent phone and agent email. Each value comes from
        /// its own query on the same store row.
        /// </summary>
        public static string[] GetDatabaseStore()
        {
            string[] storeData = new string[13];
            storeData[0] = SelectDatabaseQueryDelegate("SELECT FILED2 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//phone
            storeData[1] = SelectDatabaseQueryDelegate("SELECT FILED1 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//name
            storeData[2] = SelectDatabaseQueryDelegate("SELECT FILED4 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//street
            storeData[3] = SelectDatabaseQueryDelegate("SELECT FILED11 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//city
            storeData[4] = SelectDatabaseQueryDelegate("SELECT FILED12 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//state
            storeData[5] = SelectDatabaseQueryDelegate("SELECT FILED5 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//zip
            storeData[6] = SelectDatabaseQueryDelegate("SELECT FILED13 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//country
            storeData[7] = SelectDatabaseQueryDelegate("SELECT FILED6 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//contact
            storeData[8] = SelectDatabaseQueryDelegate("SELECT FILED14 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//email
            storeData[9] = SelectDatabaseQueryDelegate("SELECT FILED16 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//agen
            storeData[10] = SelectDatabaseQueryDelegate("SELECT FILED17 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//ANAME
            storeData[11] = SelectDatabaseQueryDelegate("SELECT FILED18 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//APHONE
            storeData[12] = SelectDatabaseQueryDelegate("SELECT FILED19 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");//AEMAIL

            return storeData;
        }


        /// <summary>
        /// This must run before any registry access, since it decides which folder all license
        /// values live in.
        /// </summary>
        public static void SetPOSType(PosTypeEnum posType)
        {
            switch (posType)
            {
                case PosTypeEnum.CallCenter:
                    PosTypeFolder = REGFOLDER_CallCenter;
                    break;
                case PosTypeEnum.Kitchen:
                    PosTypeFolder = REGFOLDER_KDS;
                    break;
                case PosTypeEnum.Queue:
                    PosTypeFolder = REGFOLDER_QDS;
                    break;
                default:
                    PosTypeFolder = REGFOLDER_Default;
                    break;
            }
            CurrentPosType = posType;
        }

        /// <summary>
        /// The int is cast without a check, so an undefined value goes to the default folder and is
        /// kept unchanged in CurrentPosType.
        /// </summary>
        public static void SetPOSTypeInt(int posType)
        {
            switch ((PosTypeEnum)posType)
            {
                case PosTypeEnum.CallCenter:
                    PosTypeFolder = REGFOLDER_CallCenter;
                    break;
                case PosTypeEnum.Kitchen:
                    PosTypeFolder = REGFOLDER_KDS;
                    break;
                case PosTypeEnum.Queue:
                    PosTypeFolder = REGFOLDER_QDS;
                    break;
                default:
                    PosTypeFolder = REGFOLDER_Default;
                    break;
            }
            CurrentPosType = (PosTypeEnum)posType;
        }
        public static PosTypeEnum? GetPOSType()
        {
            return CurrentPosType;
        }

        /// <summary>
        /// Sends one batch of UPDATE statements. Single quotes are doubled, so O'Neil is written as
        /// 'O''Neil'. Phone and name are dereferenced directly, while the other fields use ?. and
        /// so are written as an empty N'' when null. The phone is also written to a second row,
        /// SR/102.
        /// </summary>
        private static void UpdateStoreInfo(POPsData pdata)
        {
            var store = new StringBuilder();
            store.AppendLine($"UPDATE BAS_D SET FILED1 = N'{pdata.bPhone.Replace("'", "''")}' WHERE BASH_CODE = 'SR' AND BASD_CODE = '102'");
            store.AppendLine($"UPDATE BAS_D SET FILED2 = N'{pdata.bPhone.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED1 = N'{pdata.bName.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED4 = N'{pdata.street?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED11 = N'{pdata.city?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED12 = N'{pdata.state?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED5 = N'{pdata.zip?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED13 = N'{pdata.country?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED6 = N'{pdata.contactPhone?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED14 = N'{pdata.email?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED16 = N'{pdata.agentReseller?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED17 = N'{pdata.agentName?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            store.AppendLine($"UPDATE BAS_D SET FILED18 = N'{pdata.agentPhone?.Replace("'", "''")}' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");

            ExecuteDatabaseQueryDelegate(store.ToString());
        }

        /// <summary>
        /// Sends one ICMP ping to the given server, or to the host of Util.SERVICE_URL, with the
        /// timeout in milliseconds. Any exception gives false, and so does a host that does not
        /// answer pings.
        /// </summary>
        public static bool IsInternetConnected(string server = null, int pingTimeout = 15000)
        {
            try
            {
                Ping pingSender = new Ping();

                PingReply reply = pingSender.Send(server ?? new Uri(Util.SERVICE_URL).Host, pingTimeout);

                if (reply.Status == IPStatus.Success)
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gives the license target expected for this POS type. POS and GateWay share one target,
        /// Click maps to OnlineOrder, and null or any unlisted type maps to All.
        /// </summary>
        public static POPsGenerateKeyData.LicenseForEnum ConvertPOSTypeToLicenseFor(PosTypeEnum? posType)
        {
            switch (posType)
            {
                case PosTypeEnum.Queue:
                    return POPsGenerateKeyData.LicenseForEnum.Queue;
                case PosTypeEnum.CallCenter:
                    return POPsGenerateKeyData.LicenseForEnum.CallCenter;
                case PosTypeEnum.Click:
                    return POPsGenerateKeyData.LicenseForEnum.OnlineOrder;
                case PosTypeEnum.Kitchen:
                    return POPsGenerateKeyData.LicenseForEnum.Kitchen;
                case PosTypeEnum.POS:
                case PosTypeEnum.GateWay:
                    return POPsGenerateKeyData.LicenseForEnum.POS;
                default:
                    return POPsGenerateKeyData.LicenseForEnum.All;
            }
        }
    }
    /// <summary>
    /// Holds the decoded registry values in memory: the packed key fields, the status, the license
    /// target and type, and the optional address and agent details.
    /// </summary>
    public class RegInfo
    {
        public string Product_Key { get; set; } = null;
        public string BusinessPhone { get; set; } = null;
        public string BusinessName { get; set; } = null;
        public string Certify_Key { get; set; } = null;
        /// <summary>
        /// Length in days, counted from the start date stored in DATA1.
        /// </summary>
        public int Period { get; set; } = 0;
        public KeyStatus Type { get; set; }
        public POPsGenerateKeyData.LicenseForEnum LicenseFor { get; set; }
        /// <summary>
        /// Holds the decrypted DATA2 string, which is the last-use date that
        /// IsHaveProductDaysAndDoExpire rewrites on each check.
        /// </summary>
        public string InstallionDate { get; set; }
        public string Street;
        public string City;
        public string State;
        public string Zipcode;
        public string Country;
        public string ContactPhone;
        public string Email;
        public string Agent;
        public string AgentName;
        public string AgentPhone;
        public string AgentEmail;
        public POPsGenerateKeyData.LicenseTypeEnum LicenseType { get; set; }
    }
}
