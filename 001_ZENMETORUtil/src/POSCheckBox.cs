using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class POSCheckBox : CheckBox
    {
        private IContainer components = null;

        public POSCheckBox()
        {
            InitializeComponent();

            // With user painting and double buffering, the whole control is drawn in one buffered
            // WM_PAINT pass, which stops flicker on repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // POSCheckBox
            // 
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false);
        }
        #endregion
    }
}
