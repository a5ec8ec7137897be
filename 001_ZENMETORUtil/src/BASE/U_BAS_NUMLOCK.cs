/*
 * A touch numeric keypad control, laid out in its designer half, with digit, "00", Clear and
 * command buttons. Callers can relabel the "00" and command buttons through the text properties,
 * enable or disable most buttons in one call, and subscribe a single handler through ClickEvent
 * that receives clicks from every button.
 */
using System;
using System.Windows.Forms;

namespace ZENMETOR.Util.BASE
{
    public partial class U_BAS_NUMLOCK : UserControl
    {
        #region |   UserControl Setting

        public U_BAS_NUMLOCK()
        {
            InitializeComponent();
        }

        public string TextEtc
        {
            set { btnEtc.Text = value; }
            get { return btnEtc.Text; }
        }

        public string TextClose
        {
            set { btnClose.Text = value; }
            get { return btnClose.Text; }
        }

        public string TextCancel
        {
            set { btnCancel.Text = value; }
            get { return btnCancel.Text; }
        }

        public string TextFinish
        {
            set { btnFinish.Text = value; }
            get { return btnFinish.Text; }
        }

        public string TextOk
        {
            set { btnOK.Text = value; }
            get { return btnOK.Text; }
        }

        /// <summary>
        /// Wraps the control's own BorderStyle, which the designer sets to FixedSingle.
        /// </summary>
        public BorderStyle FBS
        {
            set { BorderStyle = value; }
            get { return BorderStyle; }
        }

        /// <summary>
        /// Sets Enabled on the fourteen buttons in the array; btnClose and btnCancel are not
        /// listed, so they keep their current state.
        /// </summary>
        public void FN_Enabled(bool Ena)
        {
            POSc1Button[] btnNume =
                        {
                            btnOK,
                            btnFinish,
                            btnEtc,
                            btnClear,
                            btn09,
                            btn08,
                            btn07,
                            btn06,
                            btn05,
                            btn04,
                            btn03,
                            btn02,
                            btn01,
                            btn0
                        };

            foreach (POSc1Button tmpbtn in btnNume)
            {
                tmpbtn.Enabled = Ena;
            }
        }

        #endregion

        #region |   Event Setting

        /// <summary>
        /// The handler is not stored on this control; it is attached directly to each current child
        /// whose runtime type name is exactly "POSc1Button".
        /// </summary>
        public event EventHandler ClickEvent
        {
            add
            {
                foreach (Control ctrl in base.Controls)
                {
                    if (ctrl.GetType().Name == "POSc1Button")
                        ctrl.Click += value;
                }
            }

            // Detaches by the same type-name test, so pass the same delegate that was added.
            remove
            {
                foreach (Control ctrl in base.Controls)
                {
                    if (ctrl.GetType().Name == "POSc1Button")
                        ctrl.Click -= value;
                }
            }
        }
        #endregion
    }
}
