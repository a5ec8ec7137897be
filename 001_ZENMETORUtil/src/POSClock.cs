/*
 * Label that shows the current date and short time, refreshed by a Windows Forms timer every 10
 * seconds or on demand through ResetTime.
 */
using System;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class POSClock : Label
    {
        #region Variables

        private Timer tmr = new Timer();

        #endregion

        #region Constructor

        public POSClock()
        {
            InitializeComponent();

            tmr.Tick += new EventHandler(tmr_Tick);
            // 10,000 ms, so the text isn't set until the first tick, 10 seconds after
            // construction, unless ResetTime runs.
            tmr.Interval = 10000;
            tmr.Enabled = true;
        }

        #endregion

        #region EventAction

        private void tmr_Tick(object sender, EventArgs e)
        {
            // Short date in the current culture, five spaces, then the short time; Windows Forms
            // timer ticks run on the UI thread, so Text can be set directly.
            this.Text = DateTime.Now.ToString("d") + "     " + DateTime.Now.ToShortTimeString();
        }

        public void ResetTime()
        {
            this.Text = DateTime.Now.ToString("d") + "     " + DateTime.Now.ToShortTimeString();
        }

        #endregion

        #region Designer Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is stopped and disposed with the label, so it no longer fires after
            // disposal.
            if (disposing)
            {
                tmr.Stop();
                tmr.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // POSClock
            // 
            UseCompatibleTextRendering = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
