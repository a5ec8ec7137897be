namespace ZENMETOR.Util.Security
{
    /// <summary>
    /// With [DB] UseEnc=1 the connection strings are kept encrypted in the dat file, one section per
    /// key code: [LIVE] ConnectionString=..., [TRAINING] ConnectionString=..., or a database name
    /// for any other database.
    /// </summary>
    public class IniDatabaseInfoProvider
    {
        private const string KeyPassword = "<KEY_PASSWORD>";

        public static string DBKeyCode { get; } = "LIVE";
        public static string TrainingDBKeyCode { get; } = "TRAINING";

        public IniDatabaseInfoProvider(string keyCode)
        {
            ConnectionString = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), keyCode, "ConnectionString"), KeyPassword);
        }

        public string ConnectionString { get; private set; }
    }
}
