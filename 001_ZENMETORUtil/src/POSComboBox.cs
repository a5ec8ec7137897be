/*
 * A drop-down-only combo box that loads code and description pairs, either from clsConfig by the
 * CODE property or from the SQL query, and shows only the descriptions. Call init after setting
 * CODE or SQL. After that, getcode, getdesc and setdesc translate between a stored code and the
 * shown text. On focus the back colour turns orange, and it goes back to white on leave or
 * validation.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class POSComboBox : ComboBox
    {
        public POSComboBox()
        {
            InitializeComponent();
            M_sl = new SortedList<string, string>();
            this.SetStyle(
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer,true);
            UpdateStyles();
        }
        /// <summary>
        /// Maps code to description and is kept sorted by code, while Items holds descriptions in
        /// load order, so their indexes need not line up.
        /// </summary>
        private SortedList<string, string> M_sl;
        private string M_BASHCODE = "";
        private string M_SQL = "";
        private System.ComponentModel.IContainer components = null;

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("BASH Code")]
        public string CODE
        {
            get { return M_BASHCODE; }
            set { M_BASHCODE = value; }

        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("Select Query for Comboinit")]
        public string SQL
        {
            get { return M_SQL; }
            set { M_SQL = value; }

        }

        private void ComboBox_Enter(object sender, EventArgs e)
        {
            BackColor = Color.FromArgb(255, 192, 128);
        }

        private void ComboBox_Leave(object sender, EventArgs e)
        {
            BackColor = Color.White;
        }

        public string getcode(string strdesc)
        {
            // With neither source set, this returns empty even if the map still holds entries from
            // an earlier init.
            if (M_BASHCODE == "" && M_SQL == "")
                return "";

            // IndexOfValue returns the first match in code order, so if two codes share a
            // description, the code that sorts first is returned.
            int findex = M_sl.IndexOfValue(strdesc);
            if (findex > -1)
                return M_sl.Keys[findex];
            else
                return "";
        }
        public string getdesc(string strcode)
        {
            if (M_BASHCODE == "" && M_SQL == "")
                return "";
            int findex = M_sl.IndexOfKey(strcode);
            if (findex > -1)
                return M_sl.Values[findex];
            else
                return "";
        }

        public void setdesc(string strcode)
        {
            // Unlike getdesc, this does not check whether a source is set, and it clears Text for
            // an unknown code.
            if (M_sl.ContainsKey(strcode))
                this.Text = M_sl[strcode];
            else
                this.Text = string.Empty;
        }
        public void init()
        {
            // CODE takes precedence, so SQL is used only when CODE is empty.
            if (M_BASHCODE != "")
            {


                ArrayList M_Al = new ArrayList();
                M_Al = clsConfig.getPairvals(M_BASHCODE);
                M_sl.Clear();
                Items.Clear();
                for (int i = 0; i < M_Al.Count; i++)
                {
                    string[] strval = (string[])M_Al[i];
                    // For a repeated code, only the first row is kept, both in the map and in
                    // Items.
                    if (!M_sl.ContainsKey(strval[0]))
                    {
                        M_sl.Add(strval[0], strval[1]);
                        Items.Add(strval[1]);

                    }
                }
            }
            else if (M_SQL != "")
            {

                ArrayList M_Al1 = new ArrayList();
                // Each row is cast to string[] and read as code in column 0 and description in
                // column 1.
                clsDBProcess.DBSelect(M_SQL, M_Al1, true);
                M_sl.Clear();
                Items.Clear();
                for (int i = 0; i < M_Al1.Count; i++)
                {
                    string[] strval = (string[])M_Al1[i];
                    if (!M_sl.ContainsKey(strval[0]))
                    {
                        M_sl.Add(strval[0], strval[1]);
                        Items.Add(strval[1]);

                    }
                }

            }
        }

        private void POSComboBox_Validated(object sender, EventArgs e)
        {
            this.BackColor = Color.White ;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DropDownList limits the user to picking one of the loaded descriptions rather than
        /// typing free text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormatString = "D";
            this.Leave += new EventHandler(this.ComboBox_Leave);
            this.Enter += new EventHandler(this.ComboBox_Enter);
            this.Validated += new EventHandler(this.POSComboBox_Validated);
            this.ResumeLayout(false);
        }
    }
}
