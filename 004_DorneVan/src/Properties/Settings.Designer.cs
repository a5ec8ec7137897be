namespace DorneVan.Properties
{
    /// <summary>
    /// The user settings of the display (saved per user in user.config): role, done rule, sort order, font scale, order
    /// types, tables, item name, screen and the first-run guid. Every order type and table is shown until Options
    /// narrows them.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string tables
        {
            get => (string)this["tables"];
            set => this["tables"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string guid
        {
            get => (string)this["guid"];
            set => this["guid"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string ScreenName
        {
            get => (string)this["ScreenName"];
            set => this["ScreenName"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int UsedFor
        {
            get => (int)this["UsedFor"];
            set => this["UsedFor"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int DoneStratigy
        {
            get => (int)this["DoneStratigy"];
            set => this["DoneStratigy"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int sortMethod
        {
            get => (int)this["sortMethod"];
            set => this["sortMethod"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int Name
        {
            get => (int)this["Name"];
            set => this["Name"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int fontScale
        {
            get => (int)this["fontScale"];
            set => this["fontScale"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool versionMessageShown
        {
            get => (bool)this["versionMessageShown"];
            set => this["versionMessageShown"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool chkDelDelayActive
        {
            get => (bool)this["chkDelDelayActive"];
            set => this["chkDelDelayActive"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool chkDelDelayDone
        {
            get => (bool)this["chkDelDelayDone"];
            set => this["chkDelDelayDone"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool chkStartDelDelayAfterItemDone
        {
            get => (bool)this["chkStartDelDelayAfterItemDone"];
            set => this["chkStartDelDelayAfterItemDone"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool dineIn
        {
            get => (bool)this["dineIn"];
            set => this["dineIn"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool eatin
        {
            get => (bool)this["eatin"];
            set => this["eatin"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool takeout
        {
            get => (bool)this["takeout"];
            set => this["takeout"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool delivery
        {
            get => (bool)this["delivery"];
            set => this["delivery"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool drivethru
        {
            get => (bool)this["drivethru"];
            set => this["drivethru"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool catering
        {
            get => (bool)this["catering"];
            set => this["catering"] = value;
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool allTables
        {
            get => (bool)this["allTables"];
            set => this["allTables"] = value;
        }
    }
}
