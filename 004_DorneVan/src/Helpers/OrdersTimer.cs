using System;
using System.Timers;

namespace DorneVan.Helpers
{
    /*
     * This class is used to provide a Time for the OrderSet.
     * The Database datetime is kept and one internal timer synchronizes it 
     * with the Client timer, so there is no need to query the database for the current
     * time anymore.
     */
    public class OrdersTimer
    {
        public Timer ElapsedTimer { get; set; }
        public TimeSpan DbLocalOffest { get; set; }
        public DateTime CurrentTime { get; set; }

        public event Action<DateTime> Elapsed;

        /// <summary>
        /// Reads the database time once, then runs a one-second clock from the local time plus the
        /// difference.
        /// </summary>
        public void Begin() => Begin(App.KDSManager.DbDataManager.QueryDbDatetime());

        /// <summary>
        /// Kept apart from App, so that the clock runs without the WPF program, as under Mono.
        /// </summary>
        internal void Begin(DateTime dbTime)
        {
            DateTime clientTime = DateTime.Now;
            CurrentTime = dbTime;
            // Db 10:00:05, client 09:59:50 gives an offset of +15 s.
            DbLocalOffest = dbTime - clientTime;
            ElapsedTimer = new Timer();
            ElapsedTimer.Interval = TimeSpan.FromSeconds(1).TotalMilliseconds;
            ElapsedTimer.Elapsed += ElapsedTimer_Tick;
            // One-shot timer restarted after each tick, so ticks never overlap.
            ElapsedTimer.AutoReset = false;
            ElapsedTimer.Start();
        }

        public void End()
        {
            ElapsedTimer.Stop();
        }

        private void ElapsedTimer_Tick(object sender, EventArgs e)
        {
            var current = DateTime.Now.Add(DbLocalOffest);
            CurrentTime = current;
            Elapsed?.Invoke(current);
            ElapsedTimer.Start();
        }
    }
}
