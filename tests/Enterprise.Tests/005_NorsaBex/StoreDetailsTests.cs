using System;
using DatabaseHelper;
using Microsoft.Win32;
using NorsaBex.Helper;
using Xunit;
using LicenseFor = POPsAuthService.Models.POPsGenerateKeyData.LicenseForEnum;

namespace Enterprise.Tests.NorsaBex
{
    /// <summary>
    /// The store-details sync between the stored registration and the store database (BAS_D), through
    /// the delegates that the kitchen display hands in, against the SQL Server stand-in.
    /// </summary>
    [Collection("NorsaBex licence")]
    public class StoreDetailsTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly Database db;

        public StoreDetailsTests(SqlServerFixture sql)
        {
            db = new Database(sql.DataSource, "POPS", "sa", "sa");
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + ActiviationHelper.REGFOLDER_KDS, false);
            // As KDSManager.RunCertification does, with its database's SelectOneValue and ExecuteQuery.
            ActiviationHelper.InitEx(3, s => db.SelectOneValue(s), s => db.ExecuteQuery(s));
        }

        public void Dispose() => Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + ActiviationHelper.REGFOLDER_KDS, false);

        [Fact]
        public void EmptyStoreDatabase_IsFilledFromTheRegistration_BeforeTheCertifyKeyIsRefused()
        {
            db.ExecuteQuery("UPDATE BAS_D SET FILED1 = N'', FILED2 = N'' WHERE BASH_CODE = 'CF' AND BASD_CODE = '100'");
            LicenceTests.Store(KeyStatus.Full, LicenseFor.Kitchen, 365, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));
            Assert.False(ActiviationHelper.IsRegistered());
            // The given batch writes no FILED19, so the agent's email stays as the database had it.
            Assert.Equal(new[] { "5551234", "corner cafe", "1 Main St", "Springfield", "IL", "62701", "United States", "5550000",
                "cafe@example.com", "Agents Inc", "Ann", "5559999", "" }, ActiviationHelper.GetDatabaseStore());
            Assert.Equal("5551234", db.SelectOneValue("SELECT FILED1 FROM BAS_D WHERE BASH_CODE = 'SR' AND BASD_CODE = '102'"));
        }
    }
}
