/*
 * Exercises the kitchen display's licence code (ActiviationHelper) against a registration written
 * straight into the current user's registry, encrypted as the registration form stores it. Each
 * test's constructor points Util.SERVICE_URL at the shared LicenceServerFixture, clears the
 * registry folder and calls InitEx with station type 3 and database delegates that answer every
 * select with "stored" and ignore every write. Dispose clears the folder again afterwards. Store
 * writes the DATA to DATA7 values, Dismissing closes any modal message box a call opens, and
 * WaitForRequest polls the fixture's printed lines to see what the code sent over HTTP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GeneralCertify.Helpers;
using Microsoft.Win32;
using NorsaBex.Helper;
using POPsAuthService.Models;
using RegistrationHelpers;
using Xunit;
using LicenseFor = POPsAuthService.Models.POPsGenerateKeyData.LicenseForEnum;
using LicenseType = POPsAuthService.Models.POPsGenerateKeyData.LicenseTypeEnum;

namespace Enterprise.Tests.NorsaBex
{
    /// <summary>
    /// ActiviationHelper keeps the station type and the database delegates in static fields, so every
    /// test that starts it belongs to this collection.
    /// </summary>
    [CollectionDefinition("NorsaBex licence", DisableParallelization = true)]
    public class LicenceCollection
    {
    }

    /// <summary>
    /// The licence code as the kitchen display starts it, behind the licence check: the certify-key
    /// check refuses every key and the licence server stand-in refuses every request.
    /// </summary>
    [Collection("NorsaBex licence")]
    public class LicenceTests : IClassFixture<LicenceServerFixture>, IDisposable
    {
        /// <summary>
        /// Taken from the helper itself, so Store, the constructor and Dispose all work on the
        /// folder that ActiviationHelper.REGFOLDER_KDS names under Software.
        /// </summary>
        const string Folder = ActiviationHelper.REGFOLDER_KDS;
        /// <summary>
        /// Product key written into DATA; tests find it again unchanged in GetInfo().Product_Key
        /// and in the bodies the server receives.
        /// </summary>
        const string Key = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE-FFFFF";
        readonly LicenceServerFixture server;

        public LicenceTests(LicenceServerFixture server)
        {
            this.server = server;
            // Util.SERVICE_URL is static; the collection's disabled parallelism keeps other tests
            // from changing it while this test runs.
            Util.SERVICE_URL = server.Url;
            // The false argument lets the delete pass when the folder is absent, so the first test
            // of a run does not throw; each test then sees only the record its own Store writes.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Folder, false);
            // The kitchen display's start (KDSManager.RunCertification): station type 3 and its database.
            ActiviationHelper.InitEx(3, sql => "stored", sql => { });
        }

        /// <summary>
        /// Clears the folder after each test as well, so the encrypted record does not stay in the
        /// user's registry.
        /// </summary>
        public void Dispose() => Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Folder, false);

        /// <summary>
        /// A registration stored as the registration form writes it, on this machine, with a certify
        /// key that no check accepts.
        /// </summary>
        internal static void Store(KeyStatus status, LicenseFor licenseFor, int period, DateTime start, DateTime lastUse)
        {
            // Every value is encrypted before it is written, and Stored decrypts the same way, so
            // assertions compare plain text.
            void Write(string name, string value) => RegistryHelper.Write(Folder, name, EncryptDecrypt.Encrypt(value));
            // Five fields joined by '[': product key, phone, business name, certify key and period
            // in days; the Extend test reads the fourth back as Certify_Key and the fifth as
            // Period.
            Write("DATA", Key + "[5551234[corner cafe[not-a-certify-key[" + period);
            // Dates go through Util.DateTimeToString, the same format the days test compares DATA2
            // against.
            Write("DATA1", Util.DateTimeToString(start));
            Write("DATA2", Util.DateTimeToString(lastUse));
            Write("DATA3", ((int)status).ToString());
            Write("DATA4", "1 Main St [ Springfield [ IL [ 62701 [ United States [ 5550000 [ cafe@example.com [ Agents Inc [ Ann [ 5559999 [ ann@example.com");
            // Kitchen matches the station the constructor initialises; the POS test shows a record
            // for another station type counts as no licence.
            Write("DATA5", ((int)licenseFor).ToString());
            Write("DATA6", ((int)LicenseType.Full).ToString());
            // The serial computed on this machine now, which CheckLicenseIfDisable's test later
            // expects unchanged in DATA7.
            Write("DATA7", HardwareSerial.GenerateHardwareSerial());
        }

        /// <summary>
        /// Reads one stored value back past GetInfo, to check what the helper itself wrote.
        /// </summary>
        static string Stored(string name) => EncryptDecrypt.Decrypt(RegistryHelper.Read(Folder, name));

        /// <summary>
        /// Runs a call that may open modal message boxes on this thread; closes each and returns their titles.
        /// </summary>
        internal static List<string> Dismissing(Action call)
        {
            var titles = new List<string>();
            // A Windows Forms timer ticks through the message loop that an open modal box runs on
            // this thread, so the tick fires inside call() and can close the box; without it the
            // test would block.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a copy, so the loop does not walk OpenForms while forms are
                    // being closed; only modal forms of this thread are taken.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
                    {
                        titles.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                // Ticks arrive only while a message loop runs, so each box stays open about 200
                // ms; disposing the timer stops it once call returns.
                call();
            }
            return titles;
        }

        [Fact]
        public void Release_MarksTheStationReleased_WhichVerifyReportsFirst()
        {
            Store(KeyStatus.Full, LicenseFor.Kitchen, 365, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));
            ActiviationHelper.Release();
            Assert.Equal(KeyStatus.Released, ActiviationHelper.GetInfo().Type);
            Assert.Equal(Key, ActiviationHelper.GetInfo().Product_Key);
            Assert.Equal(KeyStatus.Released, ActiviationHelper.VerfiyLicense());
        }

        [Fact]
        public void VerfiyLicense_RecordOfAnotherStationType_CountsAsNone()
        {
            Store(KeyStatus.Full, LicenseFor.POS, 365, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));
            Assert.Equal(LicenseFor.POS, ActiviationHelper.GetInfo().LicenseFor);
            // Preset to Full so that the null assertion proves VerfiyLicense returned null, not
            // that the lambda never ran.
            KeyStatus? status = KeyStatus.Full;
            Assert.Empty(Dismissing(() => status = ActiviationHelper.VerfiyLicense()));
            Assert.Null(status);
        }

        [Fact]
        public void VerfiyLicense_CertifyKeyRefused_ShowsTheErrorAndCountsAsNone()
        {
            Store(KeyStatus.Full, LicenseFor.Kitchen, 365, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));
            KeyStatus? status = KeyStatus.Full;
            // Exactly one box, titled Error, and IsRegistered is false afterwards.
            Assert.Equal(new[] { "Error" }, Dismissing(() => status = ActiviationHelper.VerfiyLicense()));
            Assert.Null(status);
            Assert.False(ActiviationHelper.IsRegistered());
        }

        [Fact]
        public void IsHaveProductDaysAndDoExpire_BehindTheRefusedCertifyKey_GrantsNoDaysAndWritesNothing()
        {
            var lastUse = DateTime.Now.AddDays(-1);
            Store(KeyStatus.Full, LicenseFor.Kitchen, 30, DateTime.Now.AddDays(-5), lastUse);
            // A 30-day period started 5 days ago would leave days, yet behind the refused certify
            // key the result is false with 0 days, and DATA2 keeps its old last-use date.
            Assert.False(ActiviationHelper.IsHaveProductDaysAndDoExpire(out var days));
            Assert.Equal(0, days);
            Assert.Equal(Util.DateTimeToString(lastUse), Stored("DATA2"));
            Assert.Equal(KeyStatus.Full, ActiviationHelper.GetInfo().Type);
        }

        [Fact]
        public void Extend_WritesTheNewPeriodFromToday_AndStaysBehindTheCheck()
        {
            Store(KeyStatus.Expired, LicenseFor.Kitchen, 30, DateTime.Now.AddDays(-40), DateTime.Now.AddDays(-10));
            // As the updater calls it: the start form's call only adds the done message (whose buttons
            // 001 reads from the store database) and the service restart.
            Assert.Empty(Dismissing(() => ActiviationHelper.Extend(365, LicenseType.Full, fromUpdater: true)));
            var info = ActiviationHelper.GetInfo();
            Assert.Equal(365, info.Period);
            Assert.Equal(KeyStatus.Full, info.Type);
            Assert.Equal(Key, info.Product_Key);
            Assert.Equal("not-a-certify-key", info.Certify_Key);
            // Only the date part is compared, since the written start carries the current time.
            Assert.Equal(DateTime.Today, Util.StringToDateTime(Stored("DATA1")).Date);
            // Still false: extending does not get past the certify-key check.
            Assert.False(ActiviationHelper.IsHaveProductDaysAndDoExpire(out _));
        }

        [Fact]
        public void CheckLicenseIfDisable_AgainstTheRefusingServer_LeavesTheLicenceAsStored()
        {
            Store(KeyStatus.Full, LicenseFor.Kitchen, 365, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));
            ActiviationHelper.CheckLicenseIfDisable();
            // Polled, because the request is found in the fixture's printed output rather than in
            // anything the call returns.
            var request = WaitForRequest("POST api/verfiyKey");
            Assert.Contains(Key, request);
            Assert.Contains(HardwareSerial.GenerateHardwareSerial(), request);
            Assert.Equal(KeyStatus.Full, ActiviationHelper.GetInfo().Type);
            Assert.Equal(HardwareSerial.GenerateHardwareSerial(), Stored("DATA7"));
        }

        [Fact]
        public void Register_ThroughRestHelper_IsRefusedWithItsCode()
        {
            var postBack = REST_Helper.Register(new POPsData
            {
                productKey = Key,
                deviceNumber = HardwareSerial.GenerateHardwareSerial(),
                bName = "corner cafe",
                bPhone = "5551234",
                popsKeyType = LicenseFor.Kitchen
            });
            Assert.False(postBack.Pass);
            // The refusal comes back as a failed result with code 1002 and no certify key.
            Assert.Equal(1002, postBack.FailedCode);
            Assert.Null(postBack.Cerify_Key);
            // The body is JSON carrying the business name under bName, as the fixture printed it.
            Assert.Contains("\"bName\":\"corner cafe\"", WaitForRequest("POST api/Pops"));
        }

        string WaitForRequest(string start)
        {
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
            {
                // The trailing space keeps a longer path from matching; the fixture is shared by
                // the whole class, so lines from earlier tests remain and the latest match is
                // taken.
                var line = server.Lines.LastOrDefault(l => l.StartsWith(start + " "));
                if (line != null)
                    return line;
            }
            throw new Xunit.Sdk.XunitException("The licence server got no " + start);
        }
    }
}
