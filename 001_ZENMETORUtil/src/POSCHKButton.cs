using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// A check box drawn as a toggle button, for touch screens.
    /// </summary>
    public class POSCHKButton : CheckBox
    {
        public POSCHKButton()
        {
            this.Appearance = Appearance.Button;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font("Arial", 9F);
        }
    }
}
