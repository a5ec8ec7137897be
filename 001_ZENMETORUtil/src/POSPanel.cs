/*
 * A Panel that switches on user painting with optimized double buffering in its constructor;
 * otherwise it behaves as a plain Panel.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace ZENMETOR.Util
{
    /// <summary>
    /// Panel
    /// </summary>
    public class POSPanel : Panel
    {
        #region 
        private System.ComponentModel.IContainer components = null;

        public POSPanel()
        {
            InitializeComponent();
            // UpdateStyles applies the changed style bits to the window at once.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        #endregion

        #region InitializeComponent()

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion
    }
}
