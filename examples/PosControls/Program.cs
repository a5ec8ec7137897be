// The example of 001 (ZENMETOR.Util) and 006 (RENRAVEL.CustomControl): the server-configuration screen,
// then one POS screen with the library's controls, filled from the store database (the SQL Server stand-in).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RENRAVEL.CustomControl.Panels;
using ZENMETOR.Util;
using ZENMETOR.Util.BASE;

namespace PosControls
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // OK ("login") writes POS.ini and tests the connection; the dialog closes only when it succeeds.
            using (F_ENV_SET env = new F_ENV_SET())
                if (env.ShowDialog() != DialogResult.OK) return;
            Application.Run(new PosScreen());
        }
    }

    /// <summary>
    /// POSForm translates the Tags (message ids) of its controls at Load and moves on with Enter.
    /// </summary>
    class PosScreen : POSForm
    {
        readonly POSGrid grid = new POSGrid { Location = new Point(10, 70), Size = new Size(590, 250) };
        readonly POSComboBox cmbCard = new POSComboBox { CODE = "CP", Location = new Point(10, 330), Size = new Size(200, 24) };
        readonly POSTextBox txtQty = new POSTextBox { Location = new Point(220, 330), Size = new Size(120, 24) };
        readonly POSLabel lblResult = new POSLabel { Location = new Point(350, 333), Size = new Size(140, 20) };

        public PosScreen()
        {
            Text = "POS controls";
            ClientSize = new Size(1000, 700);
            BackColor = Color.FromArgb(232, 236, 244);

            PBGradientRoundPanel top = new PBGradientRoundPanel { Location = new Point(10, 8), Size = new Size(980, 52), Radius = 12, BackColor = Color.SteelBlue, GradientColor = Color.LightSteelBlue };
            top.Controls.Add(new POSLabel { Text = "ZENMETOR.Util / RENRAVEL.CustomControl", Location = new Point(12, 16), AutoSize = true, BackColor = Color.Transparent, ForeColor = Color.White });
            top.Controls.Add(new POSClock { Location = new Point(740, 8), Size = new Size(230, 36), BackColor = Color.Transparent, ForeColor = Color.White });

            U_BAS_NUMLOCK keypad = new U_BAS_NUMLOCK { Location = new Point(610, 70) };
            keypad.ClickEvent += Keypad_Click;

            // The floor plan: two painted tables and one tile that can be dragged and resized.
            PBLinePanel floor = new PBLinePanel { Location = new Point(10, 370), Size = new Size(590, 180), Radius = 10, LineColor = Color.SteelBlue, BaseColor = Color.White };
            floor.Controls.Add(Table("T1", "42.50", Color.IndianRed, 20));
            floor.Controls.Add(Table("T2", "", Color.SeaGreen, 170));
            floor.Controls.Add(new TableCtl { Location = new Point(320, 20), Size = new Size(130, 90) });

            PBSLinePanel buttons = new PBSLinePanel { Location = new Point(10, 560), Size = new Size(590, 130), BaseColor = Color.White };
            POSButton btnMessage = new POSButton { Text = "Message", Location = new Point(10, 10), Size = new Size(120, 50) };
            btnMessage.Click += (s, e) => lblResult.Text = new F_BAS_MESSAGE("Message", "Save the order?", MsgBtn.YesNoCancel).ShowDialog().ToString();
            POSc1Button btnFind = new POSc1Button { Text = "Card", Location = new Point(140, 10), Size = new Size(120, 50) };
            btnFind.Click += (s, e) => lblResult.Text = cmbCard.getcode(cmbCard.Text);
            POSButton btnClose = new POSButton { Tag = "1154", Text = "Close", Location = new Point(270, 10), Size = new Size(110, 50) };
            btnClose.Click += (s, e) => Close();
            POSKButton2 btnMenu = new POSKButton2 { UseImage = false, Text0_Text = "Coffee", Text1_Text = "3.50", UseChecked = true, Location = new Point(10, 66), Size = new Size(250, 56) };
            buttons.Controls.AddRange(new Control[] { btnMessage, btnFind, btnClose, btnMenu });

            Controls.AddRange(new Control[] { top, grid, cmbCard, txtQty, lblResult, keypad, floor, buttons });
            Load += (s, e) => { FillGrid(); if (cmbCard.Items.Count > 0) cmbCard.SelectedIndex = 0; };
        }

        static PTable Table(string name, string amount, Color color, int x)
        {
            PTable table = new PTable { TableName = name, Amount = amount, BaseColor = color, Location = new Point(x, 20), Size = new Size(130, 90) };
            table.AddViewUnit(ViewUnitType.TABLE_NAME, new ViewUnit(0, 0, "TopLeft", 12, Color.White, false));
            table.AddViewUnit(ViewUnitType.AMOUNT, new ViewUnit(0, 0, "BottomRight", 10, Color.White, false));
            return table;
        }

        /// <summary>
        /// The store's code table, one row a code, through the grid's DataSet fill (column styles from the FM codes).
        /// </summary>
        void FillGrid()
        {
            DataSet ds = new DataSet();
            clsDBProcess.DBSelect("SELECT BASH_CODE, BASD_CODE, BASD_NAME, FILED1 FROM BAS_D ORDER BY BASH_CODE, BASD_CODE", ds);
            if (ds.Tables.Count > 0) grid.FillGrid(ds);
        }

        void Keypad_Click(object sender, EventArgs e)
        {
            Control key = (Control)sender;
            if (key.Name.StartsWith("btn0") || key.Name == "btnEtc") txtQty.Text += key.Text;
            else if (key.Name == "btnClear") txtQty.Text = "";
            else lblResult.Text = key.Text;
        }
    }
}
