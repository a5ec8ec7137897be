/*
 * Watches three order tables for changes and raises SyncEvent after the changes settle. The
 * constructor sets the service broker status, starts the dependency on the connection string and
 * wires the change and reset events of each table's detector to OnChange. OnChange records the
 * time of each signal, and a single background task fires SyncEvent only after two quiet seconds.
 * Failures in starting or stopping are logged, shown in a message box and close the application.
 */
using DatabaseHelper;
using DatabaseHelper.Helper;
using ZENMETOR.Util;
using DorneVan.Helpers;
using DorneVan.Models;
using System;
using System.Windows;

namespace DorneVan.Managers
{
    public class SqlNotificationManager : ISyncEvent
    {
        /// <summary>
        /// The number of quiet seconds needed after the last change before SyncEvent fires.
        /// </summary>
        private const double THRESHOLD_SYNC_WAIT_TIME_SECOND = 2;
        TableChangeDetector _orderKDS_H_detectorChange;
        TableChangeDetector _orderKDS_D_detectorChange;
        TableChangeDetector _orderKDS_Cancel_detectorChange;
        private DateTime _lastSyncFired;
        private System.Threading.Tasks.Task _syncFiredTask;
        private readonly object _syncLock = new object();
        private readonly Database _database;

        public event Action SyncEvent;

        /// <summary>
        /// Takes the raw database from the application's KDS manager, so App.KDSManager must
        /// already be set.
        /// </summary>
        public SqlNotificationManager() : this(App.KDSManager.DbDataManager.GetRawDatabase())
        {
        }

        /// <summary>
        /// Kept apart from App, so that the listening runs without the WPF program, as under Mono.
        /// </summary>
        internal SqlNotificationManager(Database database)
        {
            _database = database;
            // These calls run in the constructor, so they come before any Begin in
            // StartSyncOrders.
            SqlServiceBroker.SetStatus(database,true);
            SqlServiceBroker.StartSqlDepandency(database.ConnectionString);
            _orderKDS_H_detectorChange = new TableChangeDetector(database, "ORDER_KDS_H");
            _orderKDS_D_detectorChange = new TableChangeDetector(database, "ORDER_KDS_D");
            _orderKDS_Cancel_detectorChange = new TableChangeDetector(database, "ORDER_KDS_CANCEL");

            // A table change and a reset both reach OnChange, and it ignores its argument, so
            // every signal is handled the same way.
            _orderKDS_H_detectorChange.TableChanged += e => OnChange(e);
            _orderKDS_H_detectorChange.SqlReset += () => OnChange(null);

            _orderKDS_D_detectorChange.TableChanged += e => OnChange(e);
            _orderKDS_D_detectorChange.SqlReset += () => OnChange(null);

            _orderKDS_Cancel_detectorChange.TableChanged += e => OnChange(e);
            _orderKDS_Cancel_detectorChange.SqlReset += () => OnChange(null);
        }

        /// <summary>
        /// If one Begin throws, the detectors after it are not begun and Fail closes the
        /// application.
        /// </summary>
        public void StartSyncOrders()
        {
            try
            {
                _orderKDS_H_detectorChange.Begin();
                _orderKDS_D_detectorChange.Begin();
                _orderKDS_Cancel_detectorChange.Begin();
            }
            catch (Exception e)
            {
                Fail(e);
            }
        }

        /// <summary>
        /// NoInlining keeps Fail as its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Fail(Exception e)
        {
            clsUtil.writeerrlog(e.ToString());
            MessageBox.Show(e.Message);
            App.CloseApp();
        }

        public void StopSyncOrders()
        {
            try
            {
                SqlServiceBroker.StopSqlDepandency(_database.ConnectionString);
            }
            catch (Exception e)
            {
                Fail(e);
            }
        }

        /// <summary>
        /// Changes at 0 s and 1.5 s start one task, which checks once a second: at 1 s, 2 s and 3 s
        /// the last change is under 2 s old, so SyncEvent fires at about 4 s.
        /// </summary>
        private void OnChange(TableChangeDetector.TableChangedArgs obj)
        {
            lock (_syncLock)
            {
                _lastSyncFired = DateTime.Now;
                // While a task is still running, the new timestamp alone extends its wait.
                if (_syncFiredTask != null && !_syncFiredTask.IsCompleted)
                    return;
                _syncFiredTask = System.Threading.Tasks.Task.Run(async () =>
                {
                    while (true)
                    {
                        while ((DateTime.Now - _lastSyncFired).TotalSeconds < THRESHOLD_SYNC_WAIT_TIME_SECOND)
                            await System.Threading.Tasks.Task.Delay(1000);
                        // A change that came in while SyncEvent ran sends the task round again.
                        DateTime handled = _lastSyncFired;
                        // SyncEvent runs on a pool thread outside the lock, so handlers that touch
                        // the UI must marshal to it.
                        SyncEvent?.Invoke();
                        lock (_syncLock)
                        {
                            // The check runs under the same lock as OnChange, so a change arriving
                            // now either sends the loop round again or finds the task cleared and
                            // starts a new one.
                            if (_lastSyncFired == handled)
                            {
                                _syncFiredTask = null;
                                return;
                            }
                        }
                    }
                });
            }

        }


    }
}
