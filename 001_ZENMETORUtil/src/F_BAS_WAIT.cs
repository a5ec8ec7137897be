using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// The wait popup shown while a long call runs on the UI thread: FN_Show puts it up and paints
    /// it at once, Dispose (the end of the using block) takes it down.
    /// </summary>
    public class F_BAS_WAIT : Form
    {
        public F_BAS_WAIT()
        {
            Label lbMsg = new Label();
            lbMsg.Dock = DockStyle.Fill;
            lbMsg.Font = new Font("Arial", 14f, FontStyle.Bold);
            lbMsg.ForeColor = Color.White;
            lbMsg.Text = "Please wait ...";
            lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.FromArgb(83, 83, 83);
            this.ClientSize = new Size(360, 120);
            this.Controls.Add(lbMsg);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }

        public void FN_Show()
        {
            this.Show();
            this.Refresh();
        }
    }
}
