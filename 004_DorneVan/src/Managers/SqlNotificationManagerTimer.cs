/*
 * Runs a one-shot five-second timer that is restarted only after each SyncEvent returns, so ticks
 * never overlap and the next one starts counting after the handler ends. A shared lock makes
 * start, stop and each tick take turns.
 */
using DatabaseHelper.Helper;
using System;
using System.Timers;

namespace DorneVan.Managers
{
    /*
     * This class periodically invokes the SyncEvent every five seconds,
     * causing the orders to be reloaded.
     */
    public class SqlNotificationManagerTimer : ISyncEvent
    {
        public event Action SyncEvent;

        private object _lock = new object();
        Timer timer = new Timer();
        public SqlNotificationManagerTimer()
        {
            // With AutoReset off, the timer fires once per Start, which lets Timer_Elapsed decide
            // when to restart it.
            timer.AutoReset = false;
            timer.Interval = 5000;
            timer.Elapsed += Timer_Elapsed;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_lock)
            {
                SyncEvent?.Invoke();
                // Because the restart happens inside the lock, a StopSyncOrders call made during a
                // tick waits for it and then stops the restarted timer.
                timer.Start();
            }

        }
        public void StartSyncOrders()
        {
            
            lock (_lock)
            {
                timer.Start();
            }
        }

        public void StopSyncOrders()
        {
            lock (_lock)
            {
                timer.Stop();
            }

        }


    }
}
