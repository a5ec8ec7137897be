using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// The find popup over a POSGrid's rows (right-click on the grid). Find looks for the typed text
    /// in the clicked column, from the row after the current one and wrapping round, and makes the
    /// row it finds the grid's current row, which is the result when the popup closes.
    /// </summary>
    public class F_HELP_GRID : Form
    {
        private readonly POSGrid grid;
        private readonly int col;
        private readonly TextBox txtFind = new TextBox();
        private readonly Label lblResult = new Label();

        public F_HELP_GRID(POSGrid grid)
        {
            this.grid = grid;
            this.col = Math.Max(grid.Col, grid.Cols.Fixed);

            Label lblCol = new Label { Text = grid.Cols[col].Caption, Location = new Point(10, 14), Size = new Size(90, 20) };
            txtFind.Location = new Point(105, 10);
            txtFind.Size = new Size(200, 22);
            lblResult.Location = new Point(10, 44);
            lblResult.Size = new Size(295, 20);
            Button btnFind = new Button { Text = "Find", Location = new Point(105, 70), Size = new Size(95, 30) };
            Button btnClose = new Button { Text = "Close", Location = new Point(210, 70), Size = new Size(95, 30), DialogResult = DialogResult.Cancel };
            btnFind.Click += (s, e) => FindNext();

            this.AcceptButton = btnFind;
            this.CancelButton = btnClose;
            this.ClientSize = new Size(315, 110);
            this.Controls.AddRange(new Control[] { lblCol, txtFind, lblResult, btnFind, btnClose });
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find";
        }

        private void FindNext()
        {
            int row = grid.FindRow(txtFind.Text, Math.Max(grid.Row + 1, grid.Rows.Fixed), col, false, false, true);
            lblResult.Text = row < 0 ? "Not found" : "";
            if (row >= 0) grid.Row = row;
        }
    }
}
