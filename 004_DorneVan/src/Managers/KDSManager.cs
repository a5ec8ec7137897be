/*
 * Runs the kitchen display's startup: it creates the database managers, picks the screen type,
 * loads the category and table filters, warns about an old POPs version and checks the license.
 * Init runs these steps in a fixed order because each later step queries through DbDataManager.
 * Chosen tables are kept as JSON in application settings, and chosen categories are passed to the
 * data manager. Any exception during Init is logged and shown, and then the process exits.
 */
using ZENMETOR.Util;
using Models;
using Newtonsoft.Json;
using NorsaBex;
using NorsaBex.Helper;
using DorneVan.Enum;
using DorneVan.Handler;
using DorneVan.Helpers;
using DorneVan.Models;
using DorneVan.Properties;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DorneVan.Managers
{
    public class KDSManager
    {
        /// <summary>
        /// Cache for AllowedTables, filled on first read from the JSON in Settings.Default.tables.
        /// </summary>
        private List<Table> _allowedTables = null;

        private List<Category> _allowedCategories = null;
        public KDSType Type { get; private set; }

        public SqlDataManager DbDataManager { get; private set; }

        public ISyncEvent DbNotificationManager { get; private set; }

        public List<Table> AllowedTables
        {
            get
            {
                // Deserializes only when the cache is empty and a saved value exists, so the
                // getter can still return null.
                if (_allowedTables == null && !String.IsNullOrWhiteSpace(Settings.Default.tables)) _allowedTables = JsonConvert.DeserializeObject<List<Table>>(Settings.Default.tables);
                return _allowedTables;
            }
            set
            {
                _allowedTables = value;
                // Only the in-memory setting changes here; it reaches disk when
                // Settings.Default.Save runs.
                Settings.Default.tables = JsonConvert.SerializeObject(value);
            }

        }

        public List<Category> AllowedCategories
        {
            get { return _allowedCategories; }
            set
            {
                _allowedCategories = value;
                // A null list is stored but not forwarded, and the null-conditional call skips
                // forwarding if DbDataManager is not yet created.
                if (_allowedCategories != null)
                    DbDataManager?.SetDBAllowedCategories(_allowedCategories);
            }
        }
        public void Init()
        {
            try
            {
                // InitManagers must run first, because every following step uses DbDataManager.
                InitManagers();
                InitSettings();
                InitProps();
                ValidateMinimumPOPsVersion();
                if (!RunCertification())
                    App.CloseApp();
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog(ex.ToString());
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Environment.Exit(0);
            }
        }

        private void ValidateMinimumPOPsVersion()
        {
            if (DbDataManager.QueryMaxPOPsVersion() < 712500)
            {
                // The saved flag limits the warning to one showing across runs.
                if (Settings.Default.versionMessageShown) return;
                MessageBox.Show(
                    $"The recommended POPs Restaurant version is {712500.ToString().Insert(1, ".").Insert(3, ".").Insert(5, ".")}\nKDS may not work correctly",
                    "Notice", MessageBoxButton.OK, MessageBoxImage.Warning);
                Settings.Default.versionMessageShown = true;
                Settings.Default.Save();
            }



        }

        private void InitProps()
        {

            AllowedCategories = DbDataManager.QueryPosCategory();
            // With no saved tables, all database tables are used; otherwise the database list is
            // merged with the saved one.
            if (String.IsNullOrWhiteSpace(Settings.Default.tables))
                AllowedTables = DbDataManager.QueryDbTables();
            else
                AllowedTables =
                   Util.MargeDBWithSavedTables(DbDataManager.QueryDbTables(), JsonConvert.DeserializeObject<List<Table>>(Settings.Default.tables));

        }

        private void InitManagers()
        {
            DbDataManager = new SqlDataManager();
            DbNotificationManager = new SqlNotificationManager();
        }

        private void InitSettings()
        {
            // A UsedFor value of 0 selects a kitchen screen; any other value selects a waiter screen.
            Type = Settings.Default.UsedFor == 0 ? KDSType.Kitchen : KDSType.Waiter;
            // An empty guid marks a first run, so an id is created and saved and all categories
            // are enabled before InitProps reads them.
            if (String.IsNullOrEmpty(Settings.Default.guid))
            {
                Properties.Settings.Default.guid = Guid.NewGuid().ToString();
                Properties.Settings.Default.Save();
                DbDataManager.EnableAllCategories();
            }
        }



        public bool RunCertification()
        {
            // The helper gets two callbacks on the raw database: one returns a single value and
            // the other executes a statement.
            NorsaBex.Helper.ActiviationHelper.InitEx(3, s =>
            {
                return DbDataManager.GetRawDatabase().SelectOneValue(s);
            }, s =>
            {
                DbDataManager.GetRawDatabase().ExecuteQuery(s);

            });
            NorsaBex.Helper.ActiviationHelper.TryCert_MiddleEast();
            var certified = NorsaBex.Helper.ActiviationHelper.VerfiyLicense();
            // A true result needs a Full or Demo key plus a true IsHaveProductDaysAndDoExpire; any
            // other result exits the process.
            if (certified == KeyStatus.Full || certified == KeyStatus.Demo)
                if (ActiviationHelper.IsHaveProductDaysAndDoExpire(out var r_days))
                    return true;

            Environment.Exit(0);
            return false;
        }
    }
}
