/*
 * Holds the app-wide notification state that is loaded from a settings table and a queue of
 * pending notifications that are played one at a time. When the table is assigned, the row whose
 * TYPE is "-1" sets the master enabled flag and the sound device, and every other row becomes
 * per-type settings. A one-shot timer raises SyncEvent and then restarts itself, so the event
 * fires about once per second until StopSyncNotefications is called. Notefications_SyncEvent posts
 * LoadNotefications to the app's synchronization context. LoadNotefications dequeues one
 * notification and runs it on a worker thread when the queue is not empty, notifications have been
 * cleared, and no earlier notification is still marked as running.
 */
using DorneVan.Enum;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

namespace DorneVan.Models
{
    public static class GeneralNoteficationSettings
    {
        static object _lock;
        static Timer timer;

        static GeneralNoteficationSettings()
        {
            _lock = new object();
            timer = new Timer();
            // The setter runs here in the static constructor, so the settings are read once, when
            // the class is first used.
            NoteficationSettings_DataTable = App.KDSManager.DbDataManager.GetNoteficationsSettings();


            // With AutoReset off, Timer_Elapsed schedules the next tick only after the handlers
            // return, so a slow handler delays the next tick instead of overlapping it.
            timer.AutoReset = false;
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
        }

        public static bool IsEnabled
        {
            get;
            set;
        } = false;



        public static string GENERAL_OUTPUT_SOUND_DEVICE
        {
            get;
            set;
        }

        public static bool IsNoteficaitonsCleard
        {
            get;
            set;
        } = false;

        public static bool PreviousNotefication_StillRunning
        {
            get;
            set;
        } = false;


        public static Queue<POSNotefication> QueuedNoteficationsList { get; } = new Queue<POSNotefication>();
        public static List<POSNotefication> NewNotficationsList { get; } = new List<POSNotefication>();
        public static List<POSNotefication> LoadedNotficationsList { get; } = new List<POSNotefication>();
        public static List<POSNotefication> OldNoteficationsList { get; } = new List<POSNotefication>();
        public static List<TypeNoteficationSettings> typeNoteficationSettings { get; } = new List<TypeNoteficationSettings>();



        public static DataTable NoteficationSettings_DataTable
        {
            set
            {
                // The table must contain a row whose TYPE is "-1", because the next lines read
                // from that general row.
                var generalRow = value.Rows.OfType<DataRow>().FirstOrDefault(row => row["TYPE"]?.ToString() == "-1");

                IsEnabled = (bool)(generalRow["IS_ENABLED"]);

                GENERAL_OUTPUT_SOUND_DEVICE = generalRow["GENERAL_OUTPUT_SOUND_DEVICE"]?.ToString() ?? "";

                typeNoteficationSettings.Clear();

                // Every non-general row is built with the master IsEnabled flag. The Clear above
                // makes a later assignment replace the per-type settings instead of adding to
                // them.
                value.Rows.OfType<DataRow>().Where(row => row["TYPE"]?.ToString() != "-1").ToList().ForEach(row =>
                {
                    typeNoteficationSettings.Add(new TypeNoteficationSettings(row, IsEnabled));
                });

            }
        }


        public static TypeNoteficationSettings GetSettingsOfType(Enum.NoteficationType type)
        {
            // Returns null when no loaded row matches the type.
            return typeNoteficationSettings.FirstOrDefault(x => x.Type == type);
        }




        public static void LoadNotefications()
        {


            // Only one notification plays at a time. The method does nothing until this flag is
            // cleared again, which this code does not do.
            if (PreviousNotefication_StillRunning)
            {
                return;
            }
            // Nothing is dequeued while the queue is empty or before IsNoteficaitonsCleard becomes
            // true.
            if (QueuedNoteficationsList.Count == 0 || !IsNoteficaitonsCleard)
            {

                return;
            }
            POSNotefication notefication = QueuedNoteficationsList.Dequeue();

            // The notification has already been dequeued, so if its type has no settings it is
            // dropped without running.
            if (GetSettingsOfType(notefication.NoteficationType) != null)

            {
                PreviousNotefication_StillRunning = true;
                // Runs on a thread-pool thread, so the synchronization context that called this
                // method is not blocked while the notification plays.
                Task.Run(() =>
                {
                    notefication.RunNotefication(false);

                });
            }



        }




        public static event Action SyncEvent;

        private static void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Sharing _lock with StartSyncNotefications and StopSyncNotefications keeps those
            // calls from interleaving with the event and the restart.
            lock (_lock)
            {
                SyncEvent?.Invoke();
                timer.Start();
            }
        }

        public static void StartSyncNotefications()
        {
            lock (_lock)
            {
                timer.Start();
            }
        }

        public static void StopSyncNotefications()
        {
            lock (_lock)
            {
                timer.Stop();
            }
        }


        public static void Notefications_SyncEvent()
        {
            // Posting moves the queue work onto the app's synchronization context, so the timer
            // thread does not touch the queue or the flags here.
            App.SynchronizationContext.Post(s =>
            {
                LoadNotefications();
            }, null);
        }

    }
}
