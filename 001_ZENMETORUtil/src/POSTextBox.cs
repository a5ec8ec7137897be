/*
 * Extends the WinForms text box for point-of-sale input. When an editable box gains focus, it
 * turns orange and selects all its text. On leaving or validating, it returns to white. The
 * constructor runs InitializeComponent, which attaches the handlers, and the NoEnter flag lets the
 * box swallow the Enter key.
 */
namespace ZENMETOR.Util
{


    public class POSTextBox : System.Windows.Forms.TextBox
    {

        private System.Drawing.Color oldcolor;

        private string m_strcode = "";

        private bool m_noenter = false;

        /// <summary>
        /// Set on the first click and never cleared, so only the first click in the control's
        /// lifetime selects all the text.
        /// </summary>
        private bool m_alreadysel = false;

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("HELP Base Code")]
        public string BASDCODE
        {
            get
            {
                return m_strcode;
            }
            set
            {
                m_strcode = value;
            }
        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("NoEnter")]
        public bool NoEnter
        {
            get
            {
                return m_noenter;
            }
            set
            {
                m_noenter = value;
            }
        }


		public POSTextBox()
		{
            InitializeComponent();
            // 더블 버퍼 사용을 위한 설정.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
		}

        private void TextBox_Enter(object sender, System.EventArgs e)
        {
            // Read-only boxes keep their colour and selection when focused.
            if (this.ReadOnly == false)
            {
                oldcolor = this.BackColor;
                this.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
                this.SelectAll();
            }
        }



		private void TextBox_Leave(object sender, System.EventArgs e)
		{
			if (!ReadOnly)
			{
				this.BackColor = System.Drawing.Color.White;
			}
		}

		private void POSTextBox_Validated(object sender, System.EventArgs e)
		{
			if (!ReadOnly)
			{
				BackColor = System.Drawing.Color.White;
			}
		}

        private void POSTextBox_Click(object sender, System.EventArgs e)
        {
            if (!m_alreadysel)
            {
                this.SelectAll();
                m_alreadysel = true;
            }
        }



		private void MaskEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            POSTextBox f = (POSTextBox)sender;
            
			// When NoEnter is set, a carriage-return keypress is marked handled, so the TextBox
			// does not process it.
			if (m_noenter)
			{
				if (e.KeyChar == '\r')
					e.Handled = true;
			}
		}





#region Auto-generated Code
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		/// <summary>
		/// Sets Arial 9-point and hooks the focus, click, validation and key handlers; without this
		/// call none of the behaviour above applies.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//POSTextBox
			this.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Validated += new System.EventHandler(POSTextBox_Validated);
			this.Click += new System.EventHandler(POSTextBox_Click);
			this.Leave += new System.EventHandler(TextBox_Leave);
			this.Enter += new System.EventHandler(TextBox_Enter);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(MaskEdit_KeyPress);
			this.ResumeLayout(false);
		}
#endregion
    }

}
