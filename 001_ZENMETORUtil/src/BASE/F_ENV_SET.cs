/*
 * Collects the database server address and UI language on a borderless form, writes them to ini
 * settings through clsUtil, and tests a connection through clsDBProcess before closing with
 * DialogResult.OK. On load, the stored LOCALE/LANG and DB/DBIP values fill the controls, and an
 * on-screen keypad appends each button's Tag to the server text box. When the search toggle is
 * checked, a server combo replaces the text box; its list is filled from the WinNT directory on
 * the first click. The instance combo enumerates SQL Server sources on its first click and, on
 * selection, rewrites the server text from the host's resolved address. A failed connection test
 * blanks the stored DBIP and INSTANCE again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.DirectoryServices;

namespace ZENMETOR.Util.BASE
{
    public class F_ENV_SET : Form
    {
        /// <summary>
        /// Holds the server text that btnOK_Click trims and saves as DB/DBIP; the keypad and
        /// cmbDBInstance_SelectedIndexChanged both write into it.
        /// </summary>
        private POSTextBox txtDBServer;
        private System.Windows.Forms.Label lblMessage;
        private Label label1;
        private Label label2;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton11;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton12;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton7;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton8;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton9;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton5;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton6;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton4;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton3;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton2;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton1;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton13;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton15;
        private RENRAVEL.CustomControl.Buttons.PBBImgButton pbbImgButton14;
        private ComboBox cmbLang;
        private Label label3;
        private ComboBox cmbDBInstance;
        private ComboBox cmbDBServer;
        /// <summary>
        /// Switches which of txtDBServer and cmbDBServer is visible; both controls sit at the same
        /// location (150, 74).
        /// </summary>
        private RENRAVEL.CustomControl.CheckedButtons.PBImgCheckedButton chkSearch;
        private IContainer components = null;

        public F_ENV_SET()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: ComboLoad must bind cmbLang before its SelectedValue is set, and
        /// serverComboBox(false) leaves cmbDBServer with only the localhost row, so its first click
        /// triggers the directory search. An empty DBIP falls back to localhost\POPS.
        /// </summary>
        private void F_ENV_SET_Load(object sender, EventArgs e)
        {
            ComboLoad();
            cmbDBServer.Visible = false;
            txtDBServer.Focus();
            // cmbLang shows the native names and holds the codes as values (see ComboLoad), so the
            // stored code selects its row through SelectedValue. With no stored value, ENG is used.
            cmbLang.SelectedValue = clsUtil.readini("LOCALE", "LANG") != "" ? clsUtil.readini("LOCALE", "LANG") : "ENG";
            txtDBServer.Text = clsUtil.readini("DB", "DBIP") != "" ? clsUtil.readini("DB", "DBIP") : "localhost\\POPS";
            serverComboBox(false);
        }

        /// <summary>
        /// Appends the pressed button's Tag (a digit or '.') to the server box and moves the caret
        /// to the end; for example, "192" followed by the '.' key gives "192.".
        /// </summary>
        private void pbbImgButton_MouseUp(object sender, MouseEventArgs e)
        {
            RENRAVEL.CustomControl.Buttons.PBBImgButton bt = (RENRAVEL.CustomControl.Buttons.PBBImgButton)sender;
            txtDBServer.Text += bt.Tag.ToString();
            txtDBServer.Select(txtDBServer.Text.Length, 0);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtDBServer.Text = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int iResult = -1000;

            // Rejects both empty text and the "Unknown Host" marker left by a failed lookup in
            // cmbDBInstance_SelectedIndexChanged before any setting is written.
            if (txtDBServer.Text.ToString().Trim() == string.Empty || txtDBServer.Text.ToString().Trim() == "Unknown Host")
            {
                txtDBServer.Text = string.Empty;
                lblMessage.Text = "Database Server must be defined ....";
                return;
            }
            else if (cmbLang.Text.ToString().Trim() == "")
            {
                lblMessage.Text = "Language must be defined ....";
                return;
            }


            // Empty display text saves an empty code; otherwise SelectedValue is saved,
            // upper-cased.
            string langCode = cmbLang.Text.ToString() != null ? cmbLang.Text.ToString() == "" ? "" : cmbLang.SelectedValue.ToString() : "";
            clsUtil.writeini("LOCALE", "LANG", langCode.ToUpper());
            clsUtil.writeini("DB", "DBIP", txtDBServer.Text.Trim());
            clsUtil.writeini("UPDATE", "UPDATE SERVER", @"update.vendor.example|1|100");
            // Written only when an instance row is selected; a value of "Default Instance" is
            // stored as empty.
            if (cmbDBInstance.SelectedIndex > -1)
                clsUtil.writeini("DB", "INSTANCE", cmbDBInstance.SelectedValue.ToString() == "Default Instance" ? "" : cmbDBInstance.SelectedValue.ToString());


            lblMessage.Text = "Connection Test...... ";
            // The settings are already written when CheckDB runs. Any result of 0 or more closes
            // the dialog with OK. A failure erases DBIP and INSTANCE, so the rejected address is
            // not kept, and returns focus for another try.
            iResult = CheckDB();
            if (iResult > -1)
            {
                lblMessage.Text = "Connection Success .... ";
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                lblMessage.Text = "Connection Fail .... ";
                clsUtil.writeini("DB", "DBIP", "");
                clsUtil.writeini("DB", "INSTANCE", "");
                txtDBServer.Focus();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Ends the whole application instead of returning a DialogResult to the caller.
            Application.Exit();
        }

        /// <summary>
        /// Returns clsDBProcess.OpenDB's code after init(30). The DoEvents calls let the
        /// "Connection Test" message set by btnOK_Click repaint between the blocking steps.
        /// </summary>
        int CheckDB()
        {
            int ret = -100;

            Application.DoEvents();
            clsDBProcess.init(30);
            Application.DoEvents();
            ret = clsDBProcess.OpenDB();
            Application.DoEvents();
            return ret;
        }

        /// <summary>
        /// Builds a Text/Value table of twelve languages. Native names come from CultureInfo, the
        /// two Chinese entries are given literally, and each entry is paired with a three-letter
        /// code.
        /// </summary>
        void ComboLoad()
        {
            /* 콤보박스에 리스트 출력을 위한 데이터테이블 */
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            /* 콤보박스에 들어갈 항목 세팅 */
            cbItem[] items = new cbItem[] {
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("en-US").NativeName , "ENG"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR").NativeName , "KOR"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP").NativeName , "JAP"),
                new cbItem("中文(简体)" , "CHI"),
                new cbItem("中文(繁體)" , "CHT"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("de-DE").NativeName ,"GER"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("es-ES").NativeName ,"SPA"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("pt-PT").NativeName ,"POR"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN").NativeName , "VIE"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR").NativeName , "FRE"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("ru-RU").NativeName , "RUS"),
                new cbItem(System.Globalization.CultureInfo.CreateSpecificCulture("ar-SA").NativeName , "ARA")
            };

            /* 콤보박스에 들어갈 항목 테이블에 데이터 세팅 */
            for (int i = 0; i < items.Length; i++)
            {
                dt.Rows.Add(items[i].Text, items[i].Value);
            }

            /* 콤보박스에 데이터 바인딩 */
            cmbLang.DataSource = dt;
            // DisplayMember is the code column and ValueMember the native-name column, so the list
            // shows codes such as "KOR" and SelectedValue returns the native name.
            cmbLang.DisplayMember = "Value";
            cmbLang.ValueMember = "Text";
        }

        private void F_ENV_SET_Shown(object sender, EventArgs e)
        {
            txtDBServer.Focus();
        }

        /// <summary>
        /// Always starts with a localhost row. With isSearch, it adds the name of each child of
        /// every WinNT domain except the "Schema" entry; the walk runs on the UI thread.
        /// </summary>
        private void serverComboBox(bool isSearch)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            dt.Rows.Add("localhost", "localhost");

            if (isSearch)
            {
                //Search Server
                DirectoryEntry root = new DirectoryEntry("WinNT:");
                foreach (DirectoryEntry dirDomain in root.Children)
                {
                    foreach (DirectoryEntry server in dirDomain.Children)
                    {
                        if (server.Name != "Schema")
                        {
                            dt.Rows.Add(server.Name, server.Name);
                        }
                    }
                }
            }

            cmbDBServer.DataSource = dt;
            cmbDBServer.DisplayMember = "Text";
            cmbDBServer.ValueMember = "Value";
        }

        /// <summary>
        /// Starts with a "Default Instance" row whose value is empty. With isSearch, each
        /// SqlDataSourceEnumerator source is shown as Server\Instance, and an empty instance name
        /// is displayed as "Default Instance" but stored as empty. For example, a server DB01
        /// without a named instance displays "DB01\Default Instance".
        /// </summary>
        private void instanceComboBox(bool isSearch)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            dt.Rows.Add("Default Instance", "");

            if (isSearch)
            {
                //Search SQL Server instances
                DataTable dtSource = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow dr in dtSource.Rows)
                {
                    dt.Rows.Add(dr["ServerName"].ToString() + "\\" + (dr["InstanceName"].ToString() == "" ? "Default Instance" : dr["InstanceName"].ToString()), dr["InstanceName"]);
                }
            }

            cmbDBInstance.DataSource = dt;
            cmbDBInstance.DisplayMember = "Text";
            cmbDBInstance.ValueMember = "Value";
        }

        /// <summary>
        /// DB서버위치 콤보박스 선택 변경 시 이벤트
        /// 2016-04-08
        /// </summary>
        private void cmbDBServer_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Instance 콤보박스 선택 변경 시 이벤트
        /// 2017-05-03
        /// </summary>
        private void cmbDBInstance_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text before the first backslash is the host name. The resulting server text
            // always ends in \POPS, whatever instance was picked.
            string[] sCmbSplit = cmbDBInstance.Text.Split('\\');
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(sCmbSplit[0].ToString());

                foreach (IPAddress tmpIPAddress in hostEntry.AddressList)
                {
                    // Stops at the first usable address: a local host becomes localhost\POPS,
                    // otherwise the first address that is not IPv6 link-local is used.
                    if (isLocal(tmpIPAddress.ToString()))
                    {
                        txtDBServer.Text = "localhost\\POPS";
                        break;
                    }
                    else
                    {
                        if (!tmpIPAddress.IsIPv6LinkLocal)
                        {
                            txtDBServer.Text = tmpIPAddress.ToString() + "\\POPS";
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any resolution failure leaves the "Unknown Host" marker, which btnOK_Click
                // refuses.
                txtDBServer.Text = "Unknown Host";
            }
        }

        /// <summary>
        /// Resolves the host again and returns true as soon as one of its addresses is loopback or
        /// equals an address of this machine. Any DNS exception yields false.
        /// </summary>
        private static bool isLocal(string host)
        {
            bool result = false;
            try
            {
                // get host IP addresses
                IPAddress[] hostIPs = Dns.GetHostAddresses(host);
                // get local IP addresses
                IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());

                // test if any host IP equals to any local IP or to localhost
                foreach (IPAddress hostIP in hostIPs)
                {
                    // is localhost
                    if (IPAddress.IsLoopback(hostIP)) return true;
                    // is local address
                    foreach (IPAddress localIP in localIPs)
                    {
                        if (hostIP.Equals(localIP)) return true;
                    }
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// DB서버위치 콤보박스 클릭 시 이벤트
        /// 2016-04-08
        /// </summary>
        private void cmbDBServer_Click(object sender, EventArgs e)
        {
            // Searches only while the list holds just the seeded localhost row, so the directory
            // walk runs once and later clicks reuse the list.
            if (cmbDBServer.Items.Count > 1) return;
            serverComboBox(true);
            cmbDBServer.DroppedDown = false;
        }

        /// <summary>
        /// Instance 콤보박스 클릭 시 이벤트
        /// 2016-04-08
        /// </summary>
        private void cmbDBInstance_Click(object sender, EventArgs e)
        {
            // Enumerates only while just the seeded "Default Instance" row is present, so the
            // network scan happens on the first click only.
            if (cmbDBInstance.Items.Count > 1) return;
            instanceComboBox(true);
        }

        /// <summary>
        /// 검색 체크 변경 시 이벤트
        /// 2016-04-08
        /// </summary>
        private void chkSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSearch.Checked)
            {
                cmbDBServer.Visible = true;
                txtDBServer.Visible = false;
            }
            else
            {
                cmbDBServer.Visible = false;
                txtDBServer.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pbbImgButton11 exits through btnClose_Click, pbbImgButton12 runs
        /// btnOK_Click, and pbbImgButton15 clears the box through Click. The remaining keypad
        /// buttons append their Tag through MouseUp. cmbDBInstance and chkSearch start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_ENV_SET));
            this.lblMessage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pbbImgButton11 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton12 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton7 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton8 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton9 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton5 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton6 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton4 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton3 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton2 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton1 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton13 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton15 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton14 = new RENRAVEL.CustomControl.Buttons.PBBImgButton();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDBInstance = new System.Windows.Forms.ComboBox();
            this.cmbDBServer = new System.Windows.Forms.ComboBox();
            this.chkSearch = new RENRAVEL.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.txtDBServer = new POSTextBox();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(25, 159);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(176, 15);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "Please Input DataBase Server";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(25, 183);
            this.label1.Name = "label1";
            this.label1.Size = new Size(187, 15);
            this.label1.TabIndex = 169;
            this.label1.Text = "Local Location : localhost\\POPS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(25, 200);
            this.label2.Name = "label2";
            this.label2.Size = new Size(239, 15);
            this.label2.TabIndex = 170;
            this.label2.Text = "Other Location : Server IP Address\\POPS";
            // 
            // pbbImgButton11
            // 
            this.pbbImgButton11.BackColor = Color.Transparent;
            this.pbbImgButton11.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton11.BackgroundImage")));
            this.pbbImgButton11.DisableForeColor = Color.DimGray;
            this.pbbImgButton11.DisableImage = null;
            this.pbbImgButton11.LanguageID = "";
            this.pbbImgButton11.Location = new Point(516, 274);
            this.pbbImgButton11.MouseDownForeColor = Color.White;
            this.pbbImgButton11.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton11.MouseDownImage")));
            this.pbbImgButton11.Name = "pbbImgButton11";
            this.pbbImgButton11.Size = new Size(85, 69);
            this.pbbImgButton11.TabIndex = 182;
            this.pbbImgButton11.Tag = "clear";
            this.pbbImgButton11.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton11.Click += new EventHandler(this.btnClose_Click);
            // 
            // pbbImgButton12
            // 
            this.pbbImgButton12.BackColor = Color.Transparent;
            this.pbbImgButton12.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton12.BackgroundImage")));
            this.pbbImgButton12.DisableForeColor = Color.DimGray;
            this.pbbImgButton12.DisableImage = null;
            this.pbbImgButton12.LanguageID = "";
            this.pbbImgButton12.Location = new Point(348, 274);
            this.pbbImgButton12.MouseDownForeColor = Color.White;
            this.pbbImgButton12.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton12.MouseDownImage")));
            this.pbbImgButton12.Name = "pbbImgButton12";
            this.pbbImgButton12.Size = new Size(169, 69);
            this.pbbImgButton12.TabIndex = 180;
            this.pbbImgButton12.Tag = "login";
            this.pbbImgButton12.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton12.Click += new EventHandler(this.btnOK_Click);
            // 
            // pbbImgButton7
            // 
            this.pbbImgButton7.BackColor = Color.Transparent;
            this.pbbImgButton7.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton7.BackgroundImage")));
            this.pbbImgButton7.DisableForeColor = Color.DimGray;
            this.pbbImgButton7.DisableImage = null;
            this.pbbImgButton7.LanguageID = "";
            this.pbbImgButton7.Location = new Point(433, 146);
            this.pbbImgButton7.MouseDownForeColor = Color.White;
            this.pbbImgButton7.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton7.MouseDownImage")));
            this.pbbImgButton7.Name = "pbbImgButton7";
            this.pbbImgButton7.Size = new Size(84, 64);
            this.pbbImgButton7.TabIndex = 178;
            this.pbbImgButton7.Tag = "2";
            this.pbbImgButton7.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton7.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton8
            // 
            this.pbbImgButton8.BackColor = Color.Transparent;
            this.pbbImgButton8.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton8.BackgroundImage")));
            this.pbbImgButton8.DisableForeColor = Color.DimGray;
            this.pbbImgButton8.DisableImage = null;
            this.pbbImgButton8.LanguageID = "";
            this.pbbImgButton8.Location = new Point(516, 146);
            this.pbbImgButton8.MouseDownForeColor = Color.White;
            this.pbbImgButton8.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton8.MouseDownImage")));
            this.pbbImgButton8.Name = "pbbImgButton8";
            this.pbbImgButton8.Size = new Size(85, 64);
            this.pbbImgButton8.TabIndex = 179;
            this.pbbImgButton8.Tag = "3";
            this.pbbImgButton8.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton8.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton9
            // 
            this.pbbImgButton9.BackColor = Color.Transparent;
            this.pbbImgButton9.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton9.BackgroundImage")));
            this.pbbImgButton9.DisableForeColor = Color.DimGray;
            this.pbbImgButton9.DisableImage = null;
            this.pbbImgButton9.LanguageID = "";
            this.pbbImgButton9.Location = new Point(348, 146);
            this.pbbImgButton9.MouseDownForeColor = Color.White;
            this.pbbImgButton9.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton9.MouseDownImage")));
            this.pbbImgButton9.Name = "pbbImgButton9";
            this.pbbImgButton9.Size = new Size(85, 64);
            this.pbbImgButton9.TabIndex = 177;
            this.pbbImgButton9.Tag = "1";
            this.pbbImgButton9.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton9.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton5
            // 
            this.pbbImgButton5.BackColor = Color.Transparent;
            this.pbbImgButton5.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton5.BackgroundImage")));
            this.pbbImgButton5.DisableForeColor = Color.DimGray;
            this.pbbImgButton5.DisableImage = null;
            this.pbbImgButton5.LanguageID = "";
            this.pbbImgButton5.Location = new Point(433, 82);
            this.pbbImgButton5.MouseDownForeColor = Color.White;
            this.pbbImgButton5.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton5.MouseDownImage")));
            this.pbbImgButton5.Name = "pbbImgButton5";
            this.pbbImgButton5.Size = new Size(84, 64);
            this.pbbImgButton5.TabIndex = 175;
            this.pbbImgButton5.Tag = "5";
            this.pbbImgButton5.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton5.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton6
            // 
            this.pbbImgButton6.BackColor = Color.Transparent;
            this.pbbImgButton6.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton6.BackgroundImage")));
            this.pbbImgButton6.DisableForeColor = Color.DimGray;
            this.pbbImgButton6.DisableImage = null;
            this.pbbImgButton6.LanguageID = "";
            this.pbbImgButton6.Location = new Point(516, 82);
            this.pbbImgButton6.MouseDownForeColor = Color.White;
            this.pbbImgButton6.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton6.MouseDownImage")));
            this.pbbImgButton6.Name = "pbbImgButton6";
            this.pbbImgButton6.Size = new Size(85, 64);
            this.pbbImgButton6.TabIndex = 176;
            this.pbbImgButton6.Tag = "6";
            this.pbbImgButton6.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton6.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton4
            // 
            this.pbbImgButton4.BackColor = Color.Transparent;
            this.pbbImgButton4.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton4.BackgroundImage")));
            this.pbbImgButton4.DisableForeColor = Color.DimGray;
            this.pbbImgButton4.DisableImage = null;
            this.pbbImgButton4.LanguageID = "";
            this.pbbImgButton4.Location = new Point(348, 82);
            this.pbbImgButton4.MouseDownForeColor = Color.White;
            this.pbbImgButton4.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton4.MouseDownImage")));
            this.pbbImgButton4.Name = "pbbImgButton4";
            this.pbbImgButton4.Size = new Size(85, 64);
            this.pbbImgButton4.TabIndex = 174;
            this.pbbImgButton4.Tag = "4";
            this.pbbImgButton4.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton4.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton3
            // 
            this.pbbImgButton3.BackColor = Color.Transparent;
            this.pbbImgButton3.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton3.BackgroundImage")));
            this.pbbImgButton3.DisableForeColor = Color.DimGray;
            this.pbbImgButton3.DisableImage = null;
            this.pbbImgButton3.LanguageID = "";
            this.pbbImgButton3.Location = new Point(433, 15);
            this.pbbImgButton3.MouseDownForeColor = Color.White;
            this.pbbImgButton3.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton3.MouseDownImage")));
            this.pbbImgButton3.Name = "pbbImgButton3";
            this.pbbImgButton3.Size = new Size(84, 67);
            this.pbbImgButton3.TabIndex = 173;
            this.pbbImgButton3.Tag = "8";
            this.pbbImgButton3.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton3.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton2
            // 
            this.pbbImgButton2.BackColor = Color.Transparent;
            this.pbbImgButton2.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton2.BackgroundImage")));
            this.pbbImgButton2.DisableForeColor = Color.DimGray;
            this.pbbImgButton2.DisableImage = null;
            this.pbbImgButton2.LanguageID = "";
            this.pbbImgButton2.Location = new Point(517, 15);
            this.pbbImgButton2.MouseDownForeColor = Color.White;
            this.pbbImgButton2.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton2.MouseDownImage")));
            this.pbbImgButton2.Name = "pbbImgButton2";
            this.pbbImgButton2.Size = new Size(84, 67);
            this.pbbImgButton2.TabIndex = 172;
            this.pbbImgButton2.Tag = "9";
            this.pbbImgButton2.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton2.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton1
            // 
            this.pbbImgButton1.BackColor = Color.Transparent;
            this.pbbImgButton1.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton1.BackgroundImage")));
            this.pbbImgButton1.DisableForeColor = Color.DimGray;
            this.pbbImgButton1.DisableImage = null;
            this.pbbImgButton1.LanguageID = "";
            this.pbbImgButton1.Location = new Point(348, 15);
            this.pbbImgButton1.MouseDownForeColor = Color.White;
            this.pbbImgButton1.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton1.MouseDownImage")));
            this.pbbImgButton1.Name = "pbbImgButton1";
            this.pbbImgButton1.Size = new Size(85, 67);
            this.pbbImgButton1.TabIndex = 171;
            this.pbbImgButton1.Tag = "7";
            this.pbbImgButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton1.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton13
            // 
            this.pbbImgButton13.BackColor = Color.Transparent;
            this.pbbImgButton13.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton13.BackgroundImage")));
            this.pbbImgButton13.DisableForeColor = Color.DimGray;
            this.pbbImgButton13.DisableImage = null;
            this.pbbImgButton13.LanguageID = "";
            this.pbbImgButton13.Location = new Point(433, 210);
            this.pbbImgButton13.MouseDownForeColor = Color.White;
            this.pbbImgButton13.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton13.MouseDownImage")));
            this.pbbImgButton13.Name = "pbbImgButton13";
            this.pbbImgButton13.Size = new Size(84, 64);
            this.pbbImgButton13.TabIndex = 184;
            this.pbbImgButton13.Tag = "0";
            this.pbbImgButton13.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton13.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // pbbImgButton15
            // 
            this.pbbImgButton15.BackColor = Color.Transparent;
            this.pbbImgButton15.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton15.BackgroundImage")));
            this.pbbImgButton15.DisableForeColor = Color.DimGray;
            this.pbbImgButton15.DisableImage = null;
            this.pbbImgButton15.LanguageID = "";
            this.pbbImgButton15.Location = new Point(348, 210);
            this.pbbImgButton15.MouseDownForeColor = Color.White;
            this.pbbImgButton15.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton15.MouseDownImage")));
            this.pbbImgButton15.Name = "pbbImgButton15";
            this.pbbImgButton15.Size = new Size(85, 64);
            this.pbbImgButton15.TabIndex = 183;
            this.pbbImgButton15.Tag = "1";
            this.pbbImgButton15.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton15.Click += new EventHandler(this.btnClear_Click);
            // 
            // pbbImgButton14
            // 
            this.pbbImgButton14.BackColor = Color.Transparent;
            this.pbbImgButton14.BackgroundImage = ((Image)(resources.GetObject("pbbImgButton14.BackgroundImage")));
            this.pbbImgButton14.DisableForeColor = Color.DimGray;
            this.pbbImgButton14.DisableImage = null;
            this.pbbImgButton14.LanguageID = "";
            this.pbbImgButton14.Location = new Point(516, 210);
            this.pbbImgButton14.MouseDownForeColor = Color.White;
            this.pbbImgButton14.MouseDownImage = ((Image)(resources.GetObject("pbbImgButton14.MouseDownImage")));
            this.pbbImgButton14.Name = "pbbImgButton14";
            this.pbbImgButton14.Size = new Size(84, 64);
            this.pbbImgButton14.TabIndex = 185;
            this.pbbImgButton14.Tag = ".";
            this.pbbImgButton14.TextAlign = ContentAlignment.MiddleCenter;
            this.pbbImgButton14.MouseUp += new MouseEventHandler(this.pbbImgButton_MouseUp);
            // 
            // cmbLang
            // 
            this.cmbLang.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLang.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLang.ForeColor = Color.Navy;
            this.cmbLang.FormattingEnabled = true;
            this.cmbLang.Location = new Point(150, 101);
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.Size = new Size(161, 22);
            this.cmbLang.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Enabled = false;
            this.label3.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label3.ForeColor = Color.FromArgb(84, 84, 84);
            this.label3.Location = new Point(25, 132);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 16);
            this.label3.TabIndex = 188;
            this.label3.Text = "Instance";
            this.label3.Visible = false;
            // 
            // cmbDBInstance
            // 
            this.cmbDBInstance.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDBInstance.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBInstance.ForeColor = Color.Navy;
            this.cmbDBInstance.FormattingEnabled = true;
            this.cmbDBInstance.Location = new Point(150, 129);
            this.cmbDBInstance.Name = "cmbDBInstance";
            this.cmbDBInstance.Size = new Size(161, 22);
            this.cmbDBInstance.TabIndex = 189;
            this.cmbDBInstance.Visible = false;
            this.cmbDBInstance.SelectedIndexChanged += new EventHandler(this.cmbDBInstance_SelectedIndexChanged);
            this.cmbDBInstance.Click += new EventHandler(this.cmbDBInstance_Click);
            // 
            // cmbDBServer
            // 
            this.cmbDBServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDBServer.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBServer.ForeColor = Color.Navy;
            this.cmbDBServer.FormattingEnabled = true;
            this.cmbDBServer.Location = new Point(150, 74);
            this.cmbDBServer.Name = "cmbDBServer";
            this.cmbDBServer.Size = new Size(161, 22);
            this.cmbDBServer.TabIndex = 190;
            this.cmbDBServer.SelectedIndexChanged += new EventHandler(this.cmbDBServer_SelectedIndexChanged);
            this.cmbDBServer.Click += new EventHandler(this.cmbDBServer_Click);
            // 
            // chkSearch
            // 
            this.chkSearch.Anchor = AnchorStyles.None;
            this.chkSearch.BackColor = Color.Transparent;
            this.chkSearch.BackgroundImage = ((Image)(resources.GetObject("chkSearch.BackgroundImage")));
            this.chkSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.chkSearch.Checked = false;
            this.chkSearch.CheckedBaseColor = Color.Transparent;
            this.chkSearch.CheckedForeColor = Color.White;
            this.chkSearch.CheckedImage = ((Image)(resources.GetObject("chkSearch.CheckedImage")));
            this.chkSearch.CheckState = CheckState.Unchecked;
            this.chkSearch.Font = new Font("Tahoma", 10.25F, FontStyle.Bold);
            this.chkSearch.ForeColor = Color.FromArgb(83, 83, 83);
            this.chkSearch.LanguageID = "5932";
            this.chkSearch.Location = new Point(317, 74);
            this.chkSearch.Name = "chkSearch";
            this.chkSearch.Size = new Size(22, 22);
            this.chkSearch.TabIndex = 20048;
            this.chkSearch.TabStop = false;
            this.chkSearch.TagEx = null;
            this.chkSearch.TextAlign = ContentAlignment.MiddleCenter;
            this.chkSearch.Visible = false;
            this.chkSearch.CheckedChanged += new EventHandler(this.chkSearch_CheckedChanged);
            // 
            // txtDBServer
            // 
            this.txtDBServer.BASDCODE = "";
            this.txtDBServer.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDBServer.ForeColor = Color.Navy;
            this.txtDBServer.Location = new Point(150, 74);
            this.txtDBServer.Name = "txtDBServer";
            this.txtDBServer.NoEnter = false;
            this.txtDBServer.Size = new Size(161, 22);
            this.txtDBServer.TabIndex = 0;
            this.txtDBServer.Text = "localhost\\POPS";
            this.txtDBServer.TextAlign = HorizontalAlignment.Center;
            // 
            // F_ENV_SET
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(626, 369);
            this.Controls.Add(this.chkSearch);
            this.Controls.Add(this.cmbDBInstance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbLang);
            this.Controls.Add(this.pbbImgButton13);
            this.Controls.Add(this.pbbImgButton14);
            this.Controls.Add(this.pbbImgButton15);
            this.Controls.Add(this.pbbImgButton11);
            this.Controls.Add(this.pbbImgButton12);
            this.Controls.Add(this.pbbImgButton7);
            this.Controls.Add(this.pbbImgButton8);
            this.Controls.Add(this.pbbImgButton9);
            this.Controls.Add(this.pbbImgButton5);
            this.Controls.Add(this.pbbImgButton6);
            this.Controls.Add(this.pbbImgButton4);
            this.Controls.Add(this.pbbImgButton3);
            this.Controls.Add(this.pbbImgButton2);
            this.Controls.Add(this.pbbImgButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtDBServer);
            this.Controls.Add(this.cmbDBServer);
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ENV_SET";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Server Configuration";
            this.Load += new EventHandler(this.F_ENV_SET_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
