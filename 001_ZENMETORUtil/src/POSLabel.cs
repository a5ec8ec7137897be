/*
 * Label that starts with 9-point Arial; the rest stays default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class POSLabel : Label
    {
        public POSLabel()
        {
            this.Font = new Font("Arial", 9F);
        }
    }
}
