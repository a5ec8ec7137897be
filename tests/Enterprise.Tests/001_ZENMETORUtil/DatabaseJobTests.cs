/*
 * Each test drives one database entry point of the ZENMETOR.Util helpers: statement runners,
 * selects, table save-back, remote SQL, database switching, reservation cleanup, card parsing and
 * the controls that fill or draw themselves from queries. The tests share the StoreDb fixture
 * through the collection, and they run against its live connection and its ini and dat files in
 * Dir. Each test writes what it needs first, such as ini keys, dat sections, tables or rows, and
 * then checks results through the same helpers it exercises. Sql and Rows are small wrappers that
 * assert success, so a failing setup statement stops the test at that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using RENRAVEL.CustomControl.Buttons;
using Xunit;
using ZENMETOR.Util;
using ZENMETOR.Util.BASE;
using static Enterprise.Tests.ZENMETORUtil.StoreDb;

namespace Enterprise.Tests.ZENMETORUtil
{
    /// <summary>
    /// The database jobs of ZENMETOR.Util against the SQL Server stand-in, each from its own entry point.
    /// Every test starts from the files of StoreDb and the live database, and leaves them so.
    /// </summary>
    [Collection("ZENMETOR.Util")]
    public sealed class DatabaseJobTests : IDisposable
    {
        /// <summary>
        /// The shared fixture. Its connection's DataSource is the server address that several tests
        /// write back into the ini.
        /// </summary>
        readonly StoreDb db;

        /// <summary>
        /// xUnit builds a new instance for each test, so Reset runs before every test here and
        /// again in Dispose afterwards.
        /// </summary>
        public DatabaseJobTests(StoreDb db)
        {
            this.db = db;
            db.Reset();
        }

        public void Dispose() => db.Reset();

        static void Sql(string sql, params object[] nameValues)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            Assert.Equal(0, clsDBProcess.DBExec(cmd));
        }

        /// <summary>
        /// Runs a select through the ArrayList overload of DBSelect, which fills al with one
        /// string[] per row, and returns those rows. Every column comes back as text, which is why
        /// decimal prices are compared as "9.25".
        /// </summary>
        static string[][] Rows(string sql)
        {
            var al = new ArrayList();
            Assert.Equal(0, clsDBProcess.DBSelect(sql, al));
            return al.Cast<string[]>().ToArray();
        }

        // A dat value as the installer writes it (see EncryptDecrypt).
        static string Enc(string plain)
        {
            // Output is Base64 of the random IV followed by the ciphertext. Aes.Create gives a
            // fresh IV on each call, so the same plain text never encodes twice alike. With the
            // default CBC mode and PKCS7 padding, a reader needs only the key to split off the
            // 16-byte IV and decrypt the rest.
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                // The AES key is the 32-byte SHA-256 hash of the UTF-8 text, which gives a 256-bit
                // key.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes("<KEY_PASSWORD>"));
                byte[] data = Encoding.UTF8.GetBytes(plain);
                using (ICryptoTransform e = aes.CreateEncryptor())
                    return Convert.ToBase64String(aes.IV.Concat(e.TransformFinalBlock(data, 0, data.Length)).ToArray());
            }
        }

        [Fact]
        public void EnvSet_PreselectsTheStoredLanguage_AndTestsTheServerJustTyped()
        {
            // The language is written before init and before the form is built, so the combo box
            // must pick it up from the ini when the form loads.
            clsUtil.writeini("LOCALE", "LANG", "KOR");
            clsDBProcess.init();
            using (var env = new F_ENV_SET())
            {
                // Show followed by DoEvents lets the form's load and shown handlers run before its
                // fields are read.
                env.Show();
                Application.DoEvents();
                var server = Field<POSTextBox>(env, "txtDBServer");
                Assert.Equal(new object[] { "KOR", db.Sql.DataSource }, new[] { Field<ComboBox>(env, "cmbLang").SelectedValue, server.Text });

                // Cleared, then "127.0.0.1" typed on the keypad: no server listens on its default port.
                var keys = env.Controls.OfType<PBBImgButton>().ToList();
                // pbbImgButton15 is the key that clears the server text box. Digit and dot keys
                // are then found by a Tag equal to the character, and the clear key is excluded in
                // case its Tag also matches.
                Raise(keys.Single(k => k.Name == "pbbImgButton15"), "OnClick", EventArgs.Empty);
                foreach (char c in "127.0.0.1")
                    Raise(keys.First(k => k.Name != "pbbImgButton15" && (string)k.Tag == c.ToString()), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("127.0.0.1", server.Text);
                var ok = keys.Single(k => (string)k.Tag == "login");
                Raise(ok, "OnClick", EventArgs.Empty);
                // A failed test connection leaves the DB section of the ini empty and keeps the
                // dialog open. Nothing is saved until the connection works.
                Assert.Equal("Connection Fail .... ", Field<Label>(env, "lblMessage").Text);
                Assert.Equal(new[] { "", "" }, new[] { clsUtil.readini("DB", "DBIP"), clsUtil.readini("DB", "INSTANCE") });
                Assert.NotEqual(DialogResult.OK, env.DialogResult);

                // Only after the working address is typed does OK close the dialog. The address is
                // then stored in the DB section, and the stored language stays KOR.
                server.Text = db.Sql.DataSource;
                Raise(ok, "OnClick", EventArgs.Empty);
                Assert.Equal(DialogResult.OK, env.DialogResult);
                Assert.Equal(new[] { "KOR", db.Sql.DataSource }, new[] { clsUtil.readini("LOCALE", "LANG"), clsUtil.readini("DB", "DBIP") });
                Assert.True(clsUtil.IsDeviceServer());
                Assert.Equal(0, clsDBProcess.OpenDB());
            }
        }

        [Fact]
        public void DbProcess_RunsEveryExecAndSelectForm()
        {
            // DBExecCreate takes a single DDL statement and returns 0 on success. PIC is a
            // varbinary column so the byte[] select overload can be checked further down.
            Assert.Equal(0, clsDBProcess.DBExecCreate("CREATE TABLE ITEM_FORMS (CODE nvarchar(10) NOT NULL PRIMARY KEY, NAME nvarchar(50) NOT NULL, PIC varbinary(max) NULL)"));
            Assert.Equal(0, clsDBProcess.DBExec("INSERT INTO ITEM_FORMS (CODE, NAME) VALUES ('A', 'string')"));
            // The array form skips the empty and null entries and still returns 0.
            Assert.Equal(0, clsDBProcess.DBExec(new[] { "INSERT INTO ITEM_FORMS (CODE, NAME) VALUES ('B', 'array')", "", null }));
            Assert.Equal(0, clsDBProcess.DBExec(new ArrayList { "INSERT INTO ITEM_FORMS (CODE, NAME) VALUES ('C', 'list')" }));
            Sql("INSERT INTO ITEM_FORMS (CODE, NAME, PIC) VALUES (@c, @n, @p)", "@c", "D", "@n", "command", "@p", new byte[] { 1, 2, 3 });
            var upd = new SqlCommand("UPDATE ITEM_FORMS SET NAME = 'string!' WHERE CODE = @c");
            upd.Parameters.AddWithValue("@c", "A");
            // The SqlCommand list form also takes an empty command without failing. Only the
            // parameterised update changes a row, and A becomes "string!".
            Assert.Equal(0, clsDBProcess.DBExec(new List<SqlCommand> { upd, new SqlCommand("") }));
            Assert.Equal(0, clsDBProcess.DBExceWithoutTran("UPDATE ITEM_FORMS SET NAME = 'no tran' WHERE CODE = 'C'"));
            // DBExceWithoutTran reports a failing statement as -1 instead of throwing.
            Assert.Equal(-1, clsDBProcess.DBExceWithoutTran("UPDATE NO_SUCH_TABLE SET X = 1"));
            // One transaction a call: a failing statement takes the earlier ones back.
            Assert.Throws<SqlException>(() => clsDBProcess.DBExec(new[] { "INSERT INTO ITEM_FORMS (CODE, NAME) VALUES ('E', 'x')", "INSERT INTO ITEM_FORMS (CODE) VALUES ('F')" }));
            Assert.Equal(-1, clsDBProcess.DBExec(new List<SqlCommand> { new SqlCommand("INSERT INTO ITEM_FORMS (CODE, NAME) VALUES ('E', 'x')"), new SqlCommand("INSERT INTO ITEM_FORMS (CODE) VALUES ('F')") }));
            Assert.Equal(-1, clsDBProcess.DBExec(new SqlCommand("INSERT INTO ITEM_FORMS (CODE) VALUES ('F')")));

            // The four rows left are A updated, B from the array, C updated outside a transaction,
            // and D from the parameterised command.
            Assert.Equal(new[] { "A string!", "B array", "C no tran", "D command" }, Rows("SELECT CODE, NAME FROM ITEM_FORMS ORDER BY CODE").Select(r => r[0] + " " + r[1]));
            var lists = new ArrayList();
            Assert.Equal(0, clsDBProcess.DBSelect(new[] { "SELECT CODE FROM ITEM_FORMS WHERE CODE < 'C'", "SELECT NAME FROM ITEM_FORMS WHERE CODE = 'D'" }, lists));
            // Each query gets its own inner ArrayList of rows: CODE < 'C' gives A and B, and CODE
            // = 'D' gives one row.
            Assert.Equal(new[] { 2, 1 }, lists.Cast<ArrayList>().Select(l => l.Count));
            Assert.Equal("command", clsDBProcess.DBSelect("SELECT NAME FROM ITEM_FORMS WHERE CODE = 'D'"));
            // The string overload returns the first column of the first row, or "" when no row
            // matches.
            Assert.Equal("", clsDBProcess.DBSelect("SELECT NAME FROM ITEM_FORMS WHERE CODE = 'Z'"));
            // The null cast picks the byte[] overload, which returns the varbinary value of PIC
            // unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, clsDBProcess.DBSelect("SELECT PIC FROM ITEM_FORMS WHERE CODE = 'D'", (byte[])null));

            var ds = new DataSet();
            Assert.Equal(0, clsDBProcess.DBSelect("SELECT * FROM ITEM_FORMS", ds));
            Assert.Equal(4, ds.Tables[0].Rows.Count);
            Assert.Equal(0, clsDBProcess.DBSelect(new ArrayList { "SELECT CODE FROM ITEM_FORMS", "SELECT NAME FROM ITEM_FORMS WHERE CODE = 'A'" }, ds));
            // After the second call ds holds exactly two tables, one per query, with 4 and 1 rows.
            // The earlier result is therefore not left beside them.
            Assert.Equal(new[] { 4, 1 }, ds.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
            var dt = new DataTable();
            Assert.Equal(0, clsDBProcess.DBSelect("SELECT CODE FROM ITEM_FORMS WHERE CODE > 'A'", dt));
            // CODE > 'A' matches B, C and D.
            Assert.Equal(3, dt.Rows.Count);
            // The failing selects return -1 with the false argument and also through the
            // SqlCommand overload.
            Assert.Equal(-1, clsDBProcess.DBSelect("SELECT * FROM NO_SUCH_TABLE", dt, false));
            Assert.Equal(-1, clsDBProcess.DBSelect("SELECT * FROM NO_SUCH_TABLE", new ArrayList(), false));
            Assert.Equal(-1, clsDBProcess.DBSelect(new SqlCommand("SELECT * FROM NO_SUCH_TABLE"), new ArrayList()));

            var byCode = new SqlCommand("SELECT NAME FROM ITEM_FORMS WHERE CODE = @c");
            byCode.Parameters.AddWithValue("@c", "B");
            // dt still holds B, C and D from before. Row 0 reading "array" shows that the reused
            // table is refilled rather than appended to, because appending would keep "B" at row
            // 0.
            Assert.Equal(0, clsDBProcess.DBSelect(byCode, dt));
            Assert.Equal("array", dt.Rows[0][0]);
            // The same holds for ds, whose first table held CODE values starting with "A".
            Assert.Equal(0, clsDBProcess.DBSelect(byCode, ds));
            Assert.Equal("array", ds.Tables[0].Rows[0][0]);
            Assert.Equal("array", clsDBProcess.DBSelect(byCode));
            var al = new ArrayList();
            Assert.Equal(0, clsDBProcess.DBSelect(byCode, al));
            Assert.Equal("array", ((string[])al[0])[0]);
        }

        [Fact]
        public void DbProcess_SavesAnEditedTableBack()
        {
            clsDBProcess.DBExecCreate("CREATE TABLE ITEM_SAVE (CODE nvarchar(10) NOT NULL PRIMARY KEY, NAME nvarchar(50) NOT NULL, PRICE decimal(10,2) NOT NULL)");
            clsDBProcess.DBExec(new[] { "INSERT INTO ITEM_SAVE VALUES ('A', 'Burger', 8.5)", "INSERT INTO ITEM_SAVE VALUES ('B', 'Fries', 3)" });
            var dt = new DataTable();
            clsDBProcess.DBSelect("SELECT * FROM ITEM_SAVE ORDER BY CODE", dt);
            dt.Rows[0]["PRICE"] = 9.25m;
            dt.Rows[1].Delete();
            dt.Rows.Add("C", "Soda", 1.5m);
            // DBExec(DataTable, tableName) writes back each row state: the PRICE change on A, the
            // delete of B and the insert of C.
            Assert.Equal(0, clsDBProcess.DBExec(dt, "ITEM_SAVE"));
            // B is gone and C reads 1.50 because the decimal(10,2) column is returned with two
            // decimal places.
            Assert.Equal(new[] { "A Burger 9.25", "C Soda 1.50" }, Rows("SELECT CODE, NAME, PRICE FROM ITEM_SAVE ORDER BY CODE").Select(r => string.Join(" ", r)));
        }

        [Fact]
        public void DbProcess_DdlBatch_CountsTheFailures_AndRunsTheRest()
        {
            // BAS_D already exists, so its CREATE fails. The empty entry does not count as a
            // failure.
            var batch = new ArrayList { "CREATE TABLE ITEM_DDL (CODE nvarchar(10) NOT NULL PRIMARY KEY)", "CREATE TABLE BAS_D (X int)", "", "INSERT INTO ITEM_DDL VALUES ('A')" };
            // The return value counts failed statements. It is 1 here, and the INSERT after the
            // failure still runs, as the next assertion shows.
            Assert.Equal(1, clsDBProcess.DBExecCreate(batch));
            Assert.Equal("A", clsDBProcess.DBSelect("SELECT CODE FROM ITEM_DDL"));
            // The single-string form returns -1 instead of a count once ITEM_DDL exists.
            Assert.Equal(-1, clsDBProcess.DBExecCreate("CREATE TABLE ITEM_DDL (CODE int)"));
        }

        [Fact]
        public void RemoteSql_GivesTheTable_TheRowsAffected_OrTheError()
        {
            clsDBProcess.DBExecCreate("CREATE TABLE ITEM_REMOTE (CODE nvarchar(10) NOT NULL PRIMARY KEY, QTY int NOT NULL)");
            clsDBProcess.DBExec(new[] { "INSERT INTO ITEM_REMOTE VALUES ('A', 1)", "INSERT INTO ITEM_REMOTE VALUES ('B', 1)", "INSERT INTO ITEM_REMOTE VALUES ('C', 5)" });

            // Rows A and B have QTY = 1, so the update touches 2 rows. A statement without a
            // result set returns an empty dtResult and a null Error.
            var update = clsDBProcess.ExecuteSqlCommand("UPDATE ITEM_REMOTE SET QTY = QTY + 1 WHERE QTY = 1");
            Assert.Equal(new object[] { 2, 0, null }, new object[] { update.RowsEffected, update.dtResult.Rows.Count, update.Error });
            var select = clsDBProcess.ExecuteSqlCommand("SELECT CODE, QTY FROM ITEM_REMOTE WHERE QTY = 2 ORDER BY CODE");
            Assert.Equal(new[] { "A", "B" }, select.dtResult.Rows.Cast<DataRow>().Select(r => (string)r["CODE"]));
            // A failing statement does not throw. The server's message is returned in Error, and
            // that message names the missing table.
            var bad = clsDBProcess.ExecuteSqlCommand("UPDATE NO_SUCH_TABLE SET X = 1");
            Assert.Contains("NO_SUCH_TABLE", bad.Error);
        }

        [Fact]
        public void DbManager_UsesTheConnectionItIsGiven_AndChangeDBSwitches()
        {
            const string mark = "INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME) VALUES ('ZT', '1', 'training')";
            const string read = "SELECT BASD_NAME FROM BAS_D WHERE BASH_CODE = 'ZT'";
            // The arguments are server, login, password and database. The manager works on
            // POPS_TRAINING only and leaves the connection of clsDBProcess unchanged.
            var training = new DBManager(db.Sql.DataSource, "pos", "pos1234", "POPS_TRAINING");
            training.ExecuteQuery("DELETE FROM BAS_D WHERE BASH_CODE = 'ZT'");
            Assert.True(training.ExecuteQuery(mark));
            Assert.Equal("training", training.SelectQuery(read));
            // The marker row lives in POPS_TRAINING, so the live connection of clsDBProcess does
            // not see it.
            Assert.Equal("", clsDBProcess.DBSelect(read));
            // The connection-string overload reaches the same database and reads the marker, even
            // with Password=x in the string.
            Assert.Equal("training", new DBManager("Data Source=" + db.Sql.DataSource + ";Initial Catalog=POPS_TRAINING;User ID=pos;Password=x").SelectQuery(read));

            var manager = new DBManager();
            // The parameterless constructor uses login pos and database POPS, where the marker is
            // absent.
            Assert.Equal(new[] { "pos", "POPS" }, new[] { manager.ID, manager.DBName });
            Assert.Equal("", manager.SelectQuery(read));
            var progress = new List<string>();
            manager.eventExecute += (s, i, msg, q) => progress.Add(i + msg);
            // Both queries begin with the same comment line. The first reports its index with "--
            // step 1", and the second reports only "2", with an empty message. The second update
            // puts FILED14 back to '' so BAS_D ends as it started.
            Assert.True(manager.ExecuteQuery(new ArrayList { "-- step 1" + Environment.NewLine + "UPDATE BAS_D SET FILED14 = 'x' WHERE BASH_CODE = 'CP'", "-- step 1" + Environment.NewLine + "UPDATE BAS_D SET FILED14 = '' WHERE BASH_CODE = 'CP'" }));
            Assert.Equal(new[] { "1-- step 1", "2" }, progress);
            Assert.True(manager.ChangeDB("POPS_TRAINING"));
            Assert.Equal("training", manager.SelectQuery(read));
            // ChangeDB on a manager also moves the setup recorded by clsDBProcess to TRAINING.
            Assert.Equal("TRAINING", clsDBProcess.CurrentDBSetup);
        }

        [Fact]
        public void Connections_SwitchLiveTrainingAndOther_FromTheDatOrTheEncryptedSections()
        {
            // Values in the POPs section are read through decryption, so each one is written with
            // Enc.
            string dat = Path.Combine(Dir, "POPs.dat");
            // The admin login that checks master..syslogins, and a database name in mixed case.
            File.WriteAllText(dat, "[POPs]\r\nDatabase=" + Enc("Pops") + "\r\nloginid=" + Enc("pos") + "\r\nloginpassword=" + Enc("pos1234") +
                "\r\nuserid=" + Enc("sa") + "\r\nuserpassword=" + Enc("sa1234") + "\r\n");
            clsDBProcess.ChangeDB();
            // ChangeDB with no argument takes the database name from the dat and keeps its mixed
            // case "Pops".
            Assert.Contains("Initial Catalog=Pops;", clsDBProcess.GetConnectionString());
            // The marker row is removed from the live database first, so the empty read at the
            // LIVE check below proves the switch.
            Sql("DELETE FROM BAS_D WHERE BASH_CODE = 'ZT'");

            Assert.True(clsDBProcess.bChangeDB("POPS_TRAINING"));
            Assert.Equal("TRAINING", clsDBProcess.CurrentDBSetup);
            Sql("DELETE FROM BAS_D WHERE BASH_CODE = 'ZT'");
            Sql("INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME) VALUES ('ZT', '1', @n)", "@n", "training");
            Assert.Contains("User ID=pos;", clsDBProcess.GetConnectionString());
            // The lowercase "pops" still counts as LIVE, so the name is matched without regard to
            // case.
            clsDBProcess.ChangeDB("pops");
            Assert.Equal("LIVE", clsDBProcess.CurrentDBSetup);
            Assert.Equal("", clsDBProcess.DBSelect("SELECT BASD_NAME FROM BAS_D WHERE BASH_CODE = 'ZT'"));
            clsDBProcess.ChangeDB("POPS_OTHER");
            // A name that is neither live nor training becomes the setup name itself and the
            // catalog of the connection string.
            Assert.Equal("POPS_OTHER", clsDBProcess.CurrentDBSetup);
            Assert.Contains("Initial Catalog=POPS_OTHER;", clsDBProcess.GetConnectionString());
            // With no server at the address, the failed switch goes to the error log.
            clsUtil.writeini("DB", "DBIP", "127.0.0.1," + StandIn.FreePort());
            clsDBProcess.init();
            string log = Path.Combine(Dir, "LOG", "ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // The log's length before the switch is saved so that only text added by this ChangeDB
            // is searched. Other tests may write to the same day's log.
            long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
            clsDBProcess.ChangeDB("POPS_TRAINING");
            Assert.Contains("ChangeDB", File.ReadAllText(log).Substring((int)logged));
            // The working address is restored before the encrypted-section part of the test.
            clsUtil.writeini("DB", "DBIP", db.Sql.DataSource);

            // [DB] UseEnc=1: the connection strings come from the dat's sections.
            string cs = "Data Source=" + db.Sql.DataSource + ";User ID=pos;Password=pos1234;Initial Catalog=";
            File.AppendAllText(dat, "[LIVE]\r\nConnectionString=" + Enc(cs + "POPS") + "\r\n[TRAINING]\r\nConnectionString=" + Enc(cs + "POPS_TRAINING") + "\r\n");
            clsUtil.writeini("DB", "UseEnc", "1");
            // SetToTrainingDB records TRAINING as CurrentDB in the ini, and init then loads the
            // matching dat section. The marker row inserted above proves which database is used.
            clsDBProcess.SetToTrainingDB();
            clsDBProcess.init();
            Assert.Equal("TRAINING", clsUtil.readini("DB", "CurrentDB"));
            Assert.Equal("training", clsDBProcess.DBSelect("SELECT BASD_NAME FROM BAS_D WHERE BASH_CODE = 'ZT'"));
            clsDBProcess.SetToLiveDB();
            clsDBProcess.init();
            // The connection string equals the decrypted LIVE section exactly, with nothing added.
            Assert.Equal(cs + "POPS", clsDBProcess.GetConnectionString());
            // The mixed-case name still selects the TRAINING section and updates CurrentDB.
            clsDBProcess.ChangeDB("Pops_Training");
            Assert.Equal(cs + "POPS_TRAINING", clsDBProcess.GetConnectionString());
            Assert.Equal("TRAINING", clsUtil.readini("DB", "CurrentDB"));
        }

        [Fact]
        public void ClearExpReservation_CancelsTheWaitingOnesPastTheHold()
        {
            Sql("DELETE FROM RESERVATION");
            DateTime now = DateTime.Now;
            // Tuples are (number, minutes from now, state). Only state "0" rows older than the
            // hold change state: row 1 at -40 and row 5 at -31. Row 2 at -20 is within the hold,
            // row 3 has state "1", and row 4 lies in the future.
            var rows = new[] { (1, -40, "0"), (2, -20, "0"), (3, -40, "1"), (4, 10, "0"), (5, -31, "0") };
            foreach (var (no, minutes, state) in rows)
                Sql("INSERT INTO RESERVATION (RESERVATION_NO, RESERVATION_DATE, STATE) VALUES (@n, @d, @s)", "@n", no, "@d", now.AddMinutes(minutes), "@s", state);
            // Expired waiting rows become state 9, and the others keep their state.
            CommonBL.ClearExpReservation();
            // bas_d CF/110 holds a reservation 30 minutes.
            Assert.Equal(new[] { "1 9", "2 0", "3 1", "4 0", "5 9" }, Rows("SELECT RESERVATION_NO, STATE FROM RESERVATION ORDER BY RESERVATION_NO").Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void CardParser_TakesTheTerminalsSentinels_AndSplitsTheTracks()
        {
            Sql("DELETE FROM POSUNIT WHERE POS_ID = '99'");
            // Terminal 99 is given its own track characters: ';' starts track 2, '?' ends it and
            // '>' separates the fields. CardParser reads them for the POSID found in the ini.
            Sql("INSERT INTO POSUNIT (POS_ID, UNITTYPE, STR1, STR2, STR3, STR5) VALUES ('99', 'M00', ';', '?', '>', '1')");
            clsUtil.writeini("POS", "POSID", "99");
            var reader = new CardParser();
            // With '>' as separator, "2512" is read as year then month and comes back as ExpDate
            // "1225". Service code 101 and discretionary data 0000 follow it.
            Assert.Equal(2, reader.ParseTrack2(";4111111111111111>25121010000?"));
            Assert.Equal(new[] { "4111111111111111", "1225", "101", "0000" }, new[] { reader.PAN, reader.ExpDate, reader.ServiceCode, reader.DiscretionaryData });

            // A POSID with no POSUNIT row makes the parser use its standard characters, '^' in
            // track 1 and '=' in tracks 2 and 3.
            clsUtil.writeini("POS", "POSID", "none");
            var card = new CardParser();
            // All three tracks give 6 and the first two tracks give 3. The holder name comes from
            // track 1, and Track3 keeps its sentinels.
            Assert.Equal(6, card.ParseAllTracks("%B4111111111111111^DOE/JOHN^2512101000?;4111111111111111=25121010000?;011234567890=1234?"));
            Assert.Equal(new[] { "4111111111111111", "DOE/JOHN", "1225" }, new[] { card.PAN, card.AccountHolderName, card.ExpDate });
            Assert.Equal(";011234567890=1234?", card.Track3);
            var twoTracks = new CardParser();
            Assert.Equal(3, twoTracks.ParseAllTracks("%B4111111111111111^DOE/JOHN^2512101000?;4111111111111111=25121010000?"));
            Assert.Equal("", twoTracks.Track3);
            string code = "";
            // numtocomp returns a company name for the number and sets code through the ref
            // parameter.
            Assert.Equal("AMEX", card.numtocomp("378282246310005", ref code));
            Assert.Equal("CP102", code);
            Assert.Equal("CARTE BLANCHE", card.numtocomp("38912345678901", ref code));
            Assert.Equal("", card.numtocomp("9999", ref code));
            Assert.Equal("CP105", code);
        }

        [Fact]
        public void Grid_ShowsTheQueryRows_AndItsFormFindsThem()
        {
            // The first column is selected empty and the grid numbers the rows in it. The last
            // column is '1' only for code 101, which marks the row to hide.
            const string query = "SELECT '', BASD_NAME, BASD_CODE, CASE WHEN BASD_CODE = '101' THEN '1' ELSE '0' END FROM BAS_D WHERE BASH_CODE = 'CP' ORDER BY BASD_CODE";
            using (var form = new POSForm())
            using (var grid = new POSGrid { Size = new Size(300, 200) })
            {
                grid.Cols.Count = 4;
                string[] names = { "NO", "NAME", "AMT", "HIDE" };
                for (int i = 0; i < 4; i++) grid.Cols[i].Name = names[i];
                grid.Cols[2].Format = "AMT";
                grid.FillGrid(query);
                // The count includes the header row: one header plus seven CP rows, so grid[7,0]
                // is "7".
                Assert.Equal(8, grid.Rows.Count);
                Assert.Equal(new object[] { "1", "VISA", "100" }, new[] { grid[1, 0], grid[1, 1], grid[1, 2] });
                Assert.Equal("7", grid[7, 0]);
                // Format "AMT" is turned into the numeric format N2 while filling.
                Assert.Equal("N2", grid.Cols[2].Format);
                // Code 101 is the second data row, grid row 2, so only that row's HIDE cell gets
                // HideStyle. Row 1, code 100, does not.
                Assert.Same(grid.Styles["HideStyle"], grid.GetCellRange(2, 3, 2, 3).Style);
                Assert.NotSame(grid.Styles["HideStyle"], grid.GetCellRange(1, 3, 1, 3).Style);

                grid.FillGridDT(query);
                // FillGridDT gives the same rows through a DataTable, with JCB code 106 in the
                // last row.
                Assert.Equal(new object[] { 8, "JCB", "106" }, new[] { grid.Rows.Count, grid[7, 1], grid[7, 2] });
                grid.FillGridList("SELECT BASD_CODE, BASD_NAME FROM BAS_D WHERE BASH_CODE = 'FM' ORDER BY BASD_CODE");
                // FillGridList names the columns after the query fields. Two FM rows plus the
                // header make 3, and the second is Amount.
                Assert.Equal(new object[] { 3, "Amount" }, new[] { grid.Rows.Count, grid[2, grid.Cols.IndexOf("BASD_NAME")] });

                // Shown turns the right-click find on; a right click opens F_HELP_GRID over the grid.
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();
                Assert.True(grid.BRightSearch);
                var opened = new List<Form>();
                // The help grid opens modally, so the right click does not return until it closes.
                // This Idle handler closes each F_HELP_GRID as it appears, and the opened list
                // keeps a form from being counted twice.
                EventHandler idle = (s, e) =>
                {
                    foreach (var f in Application.OpenForms.OfType<F_HELP_GRID>().Where(f => !opened.Contains(f)).ToList()) { opened.Add(f); f.Close(); }
                };
                Application.Idle += idle;
                try { Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 30, 0)); }
                finally { Application.Idle -= idle; }
                Assert.Single(opened);
            }
        }

        [Fact]
        public void ComboBox_FillsFromItsSql()
        {
            // Filling from its BASH code is POSForm's Load (UtilTests).
            using (var formats = new POSComboBox { SQL = "SELECT BASD_CODE, BASD_NAME FROM BAS_D WHERE BASH_CODE = 'FM' ORDER BY BASD_CODE" })
            {
                // init runs SQL and lists the second column, the names, in code order.
                formats.init();
                Assert.Equal(new object[] { "Quantity", "Amount" }, formats.Items.Cast<object>());
                // setdesc selects an item by its code from the first column, so "102" shows
                // "Amount".
                formats.setdesc("102");
                Assert.Equal("Amount", formats.Text);
            }
        }

        [Fact]
        public void Table_PaintsUnderASeatFilter_WithoutTableInfo()
        {
            using (var table = new PTable { TableName = "T1", StateCode = "0", Size = new Size(130, 90), BaseColor = Color.IndianRed })
            using (var bmp = new Bitmap(130, 90))
            using (var g = Graphics.FromImage(bmp))
            {
                // The timer event gives the table a TableInfo with guests and smoking set.
                // Painting must still work for a table that has no seat filter info loaded.
                table.TimerEventHandler(this, new TimerEventArgs(1, new TableInfo { MaxGuest = "4", Smoking = true }));
                Raise(table, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 130, 90)));
                // A new Bitmap starts fully transparent black, so any other pixel at the centre
                // shows that the table was painted.
                Assert.NotEqual(Color.FromArgb(0, 0, 0, 0).ToArgb(), bmp.GetPixel(65, 45).ToArgb());
            }
        }

        [Fact]
        public void MessageBox_DrawsTheTitleItIsGiven()
        {
            using (var box = new F_BAS_MESSAGE("Order saved", "Done"))
            using (var bmp = new Bitmap(626, 40))
            using (var g = Graphics.FromImage(bmp))
            {
                // The black background means a pixel with a red value above 200 on row 25 can only
                // come from the drawn title.
                g.Clear(Color.Black);
                Raise(Field<PictureBox>(box, "picTitle"), "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 626, 40)));
                Assert.Contains(Enumerable.Range(0, 626), x => bmp.GetPixel(x, 25).R > 200);
            }
        }
    }
}
