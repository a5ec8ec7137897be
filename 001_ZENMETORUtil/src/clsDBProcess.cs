/*
 * Static gateway through which the program reaches one SQL Server database. It builds a connection
 * string from ini settings and from dat-file values decrypted with EncryptDecrypt, keeps it in
 * strcon, and opens a fresh SqlConnection from it for every query or command. One of the init
 * overloads, init_sa or a ChangeDB variant must run before any query, since every database method
 * reads strcon as last built. Most calls wait on one shared SemaphoreSlim so only one of them
 * talks to the database at a time. Failures are mostly logged and reported as -1, "" or null,
 * though the string and ArrayList DBExec overloads rethrow SqlException.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using ZENMETOR.Util.Security;
using System.Threading;

namespace ZENMETOR.Util
{
    public class clsDBProcess
    {
        /// <summary>
        /// Set only by init(int), once either of its branches completes; init_sa and the
        /// four-argument init leave it as it was.
        /// </summary>
        public static bool IsInitallized { get; private set; } = false;
        /// <summary>
        /// Server part of the data source, DBIP plus the instance suffix. It is refreshed only by
        /// init(int) and init_sa and reused by ChangeDB(string) and bChangeDB for their login
        /// lookup, so it is empty until one of those two has run.
        /// </summary>
        private static string strdbserver = "";
        /// <summary>
        /// Re-read from the ini on every access. For DBIP = SRV and INSTANCE = INST this yields
        /// \INST, giving a data source of SRV\INST; an empty INSTANCE adds nothing to the server
        /// name.
        /// </summary>
        private static string strInstance => clsUtil.readini("DB", "INSTANCE") == string.Empty ? string.Empty : @"\" + clsUtil.readini("DB", "INSTANCE");
        /// <summary>
        /// The connection string every query and command opens; GetConnectionString exposes it.
        /// Each init, init_sa or SetConnectionString call replaces it whole.
        /// </summary>
        internal static string strcon = "";
        /// <summary>
        /// Count of one, so there is at most one holder at a time across all threads. SemaphoreSlim
        /// is not reentrant: a method that already waited must not call another overload that waits
        /// on it again on the same thread, or it blocks for good.
        /// </summary>
        private static System.Threading.SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Key passed to EncryptDecrypt.DecryptString for every value read from the dat file.
        /// </summary>
        private static string KeyPassword = "<KEY_PASSWORD>";

        /// <summary>
        /// Static initializers run in textual order, so KeyPassword above is already assigned when
        /// this decrypts the database name during type initialization; moving this line above it
        /// would decrypt with a null key. The ChangeDB variants later overwrite it.
        /// </summary>
        private static string dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
        /// <summary>
        /// Key code for the encrypted-connection path: IniDatabaseInfoProvider.DBKeyCode for the
        /// live database, TrainingDBKeyCode for the training one, or any other name
        /// ChangeDB(string) was given. Empty until something sets it in this process.
        /// </summary>
        private static string currentDBSetup = string.Empty;
        public static string CurrentDBSetup
        {
            get { return currentDBSetup; }
        }
        /// <summary>
        /// Taken from the ini UseEnc flag (1 means on) by init(int) only. The four-argument init
        /// reads it, so which branch that method takes depends on whether init(int) ran earlier.
        /// </summary>
        private static bool useEncryption = false;

        /// <summary>
        /// The four parts of the last connection string built by SetConnectionString; the encrypted
        /// path, init_sa and the four-argument init do not update them.
        /// </summary>
        public static string dpIP { get; private set; }
        public static string dbName { get; private set; }
        public static string username { get; private set; }
        public static string password { get; private set; }

        /// <summary>
        /// Selects the live key code and persists it as CurrentDB in the ini. strcon is not rebuilt
        /// until a later init call, which keeps this choice because currentDBSetup is no longer
        /// empty.
        /// </summary>
        public static void SetToLiveDB()
        {
            currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
            clsUtil.writeini("DB", "CurrentDB", currentDBSetup);
        }

        /// <summary>
        /// Same as SetToLiveDB but with the training key code; like it, this only takes effect on
        /// the encrypted path of a later init.
        /// </summary>
        public static void SetToTrainingDB()
        {
            currentDBSetup = IniDatabaseInfoProvider.TrainingDBKeyCode;
            clsUtil.writeini("DB", "CurrentDB", currentDBSetup);
        }

        /// <summary>
        /// Builds a fresh IniDatabaseInfoProvider for the key code and returns its connection
        /// string; only the encrypted branches of init use it.
        /// </summary>
        private static string getConnectionString(string DBinikeycode)
        {            
            IniDatabaseInfoProvider dbinfo = new IniDatabaseInfoProvider(DBinikeycode);
            return dbinfo.ConnectionString;
        }

        /// <summary>
        /// Builds the connection from the ini and dat files on every call, so a changed server or database takes effect.
        /// </summary>
        public static void init(int timeout=30)
        {
            {
                // strdbserver is refreshed on both branches, though only the unencrypted one puts
                // it into strcon; ChangeDB(string) relies on it for its login lookup.
                strdbserver = clsUtil.readini("DB", "DBIP") + strInstance;
                useEncryption = clsUtil.readini("DB", "UseEnc") == "1";

                // loginid/loginpassword are the everyday credentials, while init_sa uses the
                // separate userid/userpassword pair. Both are decrypted on either branch, but only
                // the unencrypted branch uses them.
                string _username = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);
                string _password = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginpassword"), KeyPassword);

                // Unencrypted path: dbname holds the dat-file name or whatever a ChangeDB variant
                // last set, and timeout becomes the Connect Timeout in seconds.
                if (!useEncryption)
                {
                    SetConnectionString(strdbserver, dbname, _username,_password, timeout);
                }
                else
                {
                    // The database chosen in this process (SetTo..DB, ChangeDB) stands; the ini gives the first one.
                    if (currentDBSetup == string.Empty) currentDBSetup = clsUtil.readini("DB", "CurrentDB");
                    // A blank or whitespace-only CurrentDB falls back to the live database, and
                    // SetToLiveDB also writes that choice to the ini.
                    if (currentDBSetup.Trim() == string.Empty)
                        SetToLiveDB();

                    // Here the server, database and credentials all come from
                    // IniDatabaseInfoProvider for the key code, not from the values decrypted
                    // above.
                    strcon = getConnectionString(currentDBSetup);  

                    // Persisting the key code means the next process start, which reads CurrentDB
                    // above, reopens the same database.
                    clsUtil.writeini("DB", "CurrentDB", currentDBSetup);
                }         
                
                IsInitallized = true;
            }  
        }

        /// <summary>
        /// The four parameters are used only when useEncryption is false, with a fixed 30-second
        /// connect timeout. On the encrypted path they are ignored and the key code is re-read from
        /// CurrentDB, whereas init(int) keeps a key code already chosen in this process.
        /// </summary>
        public static void init(string _strdbserver, string _dbname, string _userid, string _userpwd)
        {
            if (!useEncryption)
            {
                strcon = @"Integrated security=false;Data Source=" + _strdbserver + ";User ID=" + _userid + ";Initial Catalog="
                + _dbname + ";Connect Timeout=30;Password =" + _userpwd;
            }
            else
            {
                currentDBSetup = clsUtil.readini("DB", "CurrentDB");
                if (currentDBSetup.Trim() == string.Empty) SetToLiveDB();

                strcon = getConnectionString(currentDBSetup);

                clsUtil.writeini("DB", "CurrentDB", currentDBSetup);
            }             
        }

        /// <summary>
        /// Checks strcon by opening and closing a throwaway connection. Returns 0 when the open
        /// succeeds, or -1 otherwise, with the error shown in interactive sessions. The inner
        /// finally closes and disposes the connection before the outer one releases the semaphore.
        /// </summary>
        public static int OpenDB()
        {
            try
            {
                semaphoreSlim.Wait();
                SqlConnection cn = null;

                try
                {
                    cn = new SqlConnection(strcon);
                    cn.Open();                   
                    return 0;
                }
                catch (Exception e)
                {
                    // When the process is not user-interactive, as in a service, the error is only
                    // returned and no dialog appears; every MessageBox in this class sits behind
                    // the same guard.
                    if (Environment.UserInteractive) MessageBox.Show(e.Message);
                    return (-1);
                }
                finally
                {
                    if (cn?.State == ConnectionState.Open) cn.Close();
                    cn?.Dispose();
                }
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Points strcon at the current dbname using the userid/userpassword pair instead of
        /// loginid/loginpassword. It always builds a plain connection string with a 30-second
        /// connect timeout, whatever useEncryption says, and does not set IsInitallized or the
        /// dpIP/dbName/username/password properties.
        /// </summary>
        public static void init_sa()
        {
            strdbserver = clsUtil.readini("DB", "DBIP") + strInstance;
            string _userid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userid"), KeyPassword);
            string _userpwd = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userpassword"), KeyPassword);
            strcon = @"Integrated security=false;Data Source=" + strdbserver + ";User ID=" + _userid + ";Initial Catalog="
                + dbname + ";Connect Timeout=30;Password =" + _userpwd;
        }

        /// <summary>
        /// Wraps the single statement in a one-element array, so it gets the same transaction,
        /// logging and rethrow behaviour.
        /// </summary>
        public static int DBExec(string _strsql, bool showErrorMessage = true)
        {
            return DBExec(new string[] { _strsql }, showErrorMessage);
        }

        /// <summary>
        /// Runs every non-null, non-empty statement in order inside one transaction on one
        /// connection, so they all commit or none do. Returns 0 on success; a SqlException is
        /// rolled back, logged with the failing statement, optionally shown, and rethrown, so
        /// callers never see a non-zero return. Other exception types pass through uncaught, with
        /// cleanup still done in finally.
        /// </summary>
        public static int DBExec(string[] _strsql, bool showErrorMessage = true)
        {           
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            // Holds the statement being executed so the catch can log which one failed; it stays
            // empty if opening the connection fails.
            string strsql = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;
            SqlTransaction trn = null;

            SqlConnection cn = null;

            try
            {
                semaphoreSlim.Wait();
                cn = new SqlConnection(strcon);
                cn.Open();
                // For ["A", "", null, "B"] only A and B run, both under this transaction, so an
                // error in B also undoes A.
                trn = cn.BeginTransaction();
                for (int i = 0; i < _strsql.Length; i++)
                {
                    if (_strsql[i] != null && !("".Equals(_strsql[i])))
                    {                       
                        cmd.Connection = cn;
                        cmd.Transaction = trn;
                        cmd.CommandText = _strsql[i];
                        strsql = _strsql[i];                                               
                        cmd.ExecuteNonQuery();
                    }
                }

                trn.Commit();
                return 0;
            }
            catch (SqlException e)
            {
                // trn is null when the open itself failed, in which case there is nothing to roll
                // back.
                if (trn != null)
                    trn.Rollback();

                clsUtil.writeerrlog("[DB]\t" + e.Message);

                clsUtil.writeerrlog("[DB]\t" + strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                // showErrorMessage controls only the dialog; logging and the rethrow happen either
                // way.
                if (showErrorMessage)
                    if (Environment.UserInteractive) MessageBox.Show(e.Message);
                throw e;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
                if (cn != null)
                    cn.Dispose();
                if (trn != null)
                    trn.Dispose();
                // Releasing in finally keeps an exception from leaving the semaphore held, which
                // would block every later call.
                semaphoreSlim.Release();
                // Restores the cursor set at the top even when a statement failed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same transaction rules as the string-array overload, taking the statements from an
        /// ArrayList. A SqlException is rolled back, logged and rethrown without any dialog.
        /// </summary>
        public static int DBExec(ArrayList sqlal)
        {           
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            string strsql = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;
            SqlTransaction trn = null;

            SqlConnection cn = null;

            try
            {
                semaphoreSlim.Wait();
                cn = new SqlConnection(strcon);
                cn.Open();
                trn = cn.BeginTransaction();
                for (int i = 0; i < sqlal.Count; i++)
                {
                    // An element that is not a string passes this test through ToString but then
                    // fails the cast below with InvalidCastException, which the SqlException catch
                    // does not handle.
                    if (sqlal[i] != null && sqlal[i].ToString() != "")
                    {
                        cmd.Connection = cn;
                        cmd.Transaction = trn;
                        cmd.CommandText = (string)sqlal[i];
                        strsql = (string)sqlal[i];
                        cmd.ExecuteNonQuery();
                    }
                }

                trn.Commit();
                return 0;
            }
            catch (SqlException e)
            {
                if (trn != null)
                    trn.Rollback();

                clsUtil.writeerrlog("[DB]\t" + e.Message);

                clsUtil.writeerrlog("[DB]\t" + strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                throw e;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
                if (cn != null)
                    cn.Dispose();
                if (trn != null)
                    trn.Dispose();
                semaphoreSlim.Release();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the added, modified and deleted rows of dt back to table, letting
        /// SqlCommandBuilder derive the insert, update and delete commands from a select * of that
        /// table. Returns 0 on success, or -1 after logging and an optional dialog on SqlException;
        /// other exceptions pass through.
        /// </summary>
        public static int DBExec(DataTable dt, string table)
        {           
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            string sqlstr = "";
            SqlDataAdapter da = null;
            SqlCommandBuilder cb = null;

            try
            {
                semaphoreSlim.Wait();
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    // The select text is concatenated as is, so table must be a table name as
                    // written in SQL; the builder reads its schema, and dt's column names must
                    // match it.
                    da = new
                        SqlDataAdapter("select * from " + table, cn);
                    cb = new SqlCommandBuilder(da);
                    // OverwriteChanges makes the generated update and delete match rows by key
                    // alone rather than by all original values, so a row changed elsewhere since
                    // it was read is still overwritten.
                    cb.ConflictOption = ConflictOption.OverwriteChanges;
                    // Generating the update and delete commands needs the select to return a
                    // primary key or unique column; without one the builder throws
                    // InvalidOperationException, which the SqlException catch does not handle.
                    da.InsertCommand = cb.GetInsertCommand();
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    Monitor.Enter(cn);
                    // Update applies each row according to its RowState and, on success, accepts
                    // the changes so dt's rows become Unchanged.
                    da.Update(dt);
                    return 0;
                }
            }
            catch (SqlException e)
            {
                clsUtil.writeerrlog("[DB]\t" + e.Message);
                clsUtil.writeerrlog("[DB]\t" + sqlstr);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {                
                semaphoreSlim.Release();
                if (da != null)
                    da.Dispose();
                if (cb != null)
                    cb.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs each statement separately on one connection, with no transaction and no dialog per
        /// statement, counting failures instead of stopping. For five statements where the second
        /// and fourth fail, the other three stay applied and the result is 2. A SqlException while
        /// opening the connection is logged and returns the count so far, which is 0.
        /// </summary>
        public static int DBExecCreate(ArrayList sqlal)
        {           
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            string strsql = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;
            int exceptCount = 0;

            try
            {
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    for (int i = 0; i < sqlal.Count; i++)
                    {
                        if (sqlal[i] != null && sqlal[i].ToString() != "")
                        {
                            try
                            {
                                cmd.Connection = cn;
                                cmd.CommandText = (string)sqlal[i];
                                strsql = (string)sqlal[i];
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                // Any exception from a single statement is swallowed here without
                                // logging, so the loop carries on with the next one.
                                exceptCount += 1;
                            }
                        }
                    }
                    return exceptCount;
                }
            }
            catch (SqlException e)
            {
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (exceptCount);
            }
            finally
            {                
                cmd.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs one statement without a transaction. Returns 0 on success or when sqlstr is null or
        /// empty (the connection is still opened), and -1 if the statement fails. A statement error
        /// is not logged; an open failure is logged and may be shown.
        /// </summary>
        public static int DBExecCreate(string sqlstr)
        {           
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            string strsql = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;

            try
            {
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    if (sqlstr != null && sqlstr != "")
                    {
                        cmd.Connection = cn;
                        cmd.CommandText = sqlstr;
                        strsql = sqlstr;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            return (-1);
                        }
                    }
                    return 0;
                }
            }
            catch (SqlException e)
            {
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                cmd.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills _al with one string[] per row, holding every column's value as text; DBNull
        /// becomes an empty string through ToString. Returns 0, including for a query with no rows.
        /// On -1, _al is left empty or, if copying rows failed, partly filled.
        /// </summary>
        public static int DBSelect(string _strsql, ArrayList _al, bool showMessage=true)
        {            
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Clearing first means _al holds only this query's rows; a null _al fails here and
                // returns -1 before any query runs.
                _al.Clear();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            var dt = new DataTable();
            try
            {
                // The DataTable overload takes the semaphore itself, so this method must not also
                // wait on it. That overload is always asked to show its own dialog, so showMessage
                // here affects only errors raised while copying rows.
                if (DBSelect(_strsql, dt, true, true) == 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The array width follows the result set: a query returning three columns
                        // gives three-element arrays, read by position.
                        var arr = new string[dt.Columns.Count];
                        for (var i = 0; i < dt.Columns.Count; i++)
                        {
                            arr[i] = row[i].ToString();
                        }
                        _al.Add(arr);
                    }
                }
                else
                    return -1;
                return 0;
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog("[DB]\t" + _strsql);
                clsUtil.writeerrlog("[DB]\t" + e.Message);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (showMessage)
                    if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }
            finally
            {
                dt.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs each query through the single-query ArrayList overload and appends its row list to
        /// _al, so _al[i] is an ArrayList of string[] for query i. Stops at the first failing query
        /// and returns -1, keeping the results of earlier queries; an empty array returns 0 with
        /// _al empty.
        /// </summary>
        public static int DBSelect(string[] _strsql, ArrayList _al)
        {
            try
            {
                _al.Clear();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            int ireturn = -100;
            for (int i = 0; i < _strsql.Length; i++)
            {
                ArrayList alres = new ArrayList();
                ireturn = clsDBProcess.DBSelect(_strsql[i], alres);

                if (ireturn == 0)
                {
                    _al.Add(alres);
                }
                else
                {
                    return ireturn;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the first column of the first row as text. It returns an empty string when the
        /// query failed, returned no rows, or that value was NULL or empty, so callers cannot tell
        /// those cases apart by the result.
        /// </summary>
        public static string DBSelect(string _strsql, bool showMessage = true)
        {
            int ireturn = -100;
            ArrayList t_arraylist = new ArrayList();

            ireturn = DBSelect(_strsql, t_arraylist, showMessage);

            if (ireturn == 0 && t_arraylist.Count != 0)
            {
                string[] strarraylist = (string[])t_arraylist[0];
                return strarraylist[0];
            }
            else
                return "";
        }

        /// <summary>
        /// Reset drops every table and relation from outds, then Fill adds one table per result
        /// set, named Table, Table1 and so on. useLock false skips both the Wait and the Release,
        /// so they stay paired. Returns 0, or -1 after logging and, in interactive sessions, a
        /// dialog.
        /// </summary>
        public static int DBSelect(string _strsql, DataSet outds, bool useLock = true)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;
            SqlDataAdapter da = new SqlDataAdapter();

            try
            {
                outds.Reset();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            try
            {
                if (useLock)
                    semaphoreSlim.Wait();

                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandText = _strsql;
                    // This replaces the 120 seconds set at construction, so the effective command
                    // timeout is 30 seconds.
                    cmd.CommandTimeout = 30;
                    da.SelectCommand = cmd;
                    da.Fill(outds);                  
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.writeerrlog(_strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                if (useLock)
                    semaphoreSlim.Release();
                cmd.Dispose();
                da.Dispose();
            }
        }

        /// <summary>
        /// Joins the queries into one batch, so one round trip fills outds with one table per
        /// result set in query order. A non-string element fails the cast in the foreach before the
        /// connection is opened.
        /// </summary>
        public static int DBSelect(ArrayList alquery, DataSet outds)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;
            SqlDataAdapter da = new SqlDataAdapter();

            try
            {
                outds.Reset();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            string _query = "";
            // ["select a", "select b"] becomes "select a; select b; ".
            foreach(string item in alquery)
            {
                _query = _query + item + "; ";
            }
            

            try
            {
                semaphoreSlim.Wait();
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandText = _query;
                    cmd.CommandTimeout = 30;
                    da.SelectCommand = cmd;
                    da.Fill(outds);
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.writeerrlog(_query);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                semaphoreSlim.Release();
                cmd.Dispose();
                da.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds outdt from scratch for each query: rows, key and columns are cleared so Fill
        /// recreates the schema from this result set instead of merging into the old one. Returns 0
        /// on success or -1 on any exception; showMessage gates the dialog and useLock the
        /// semaphore.
        /// </summary>
        public static int DBSelect(string _strsql, DataTable outdt, bool showMessage=true, bool useLock=true)
        {
            try
            {
                outdt.Clear();
                // The primary key is dropped before the columns are cleared, since a column that
                // belongs to the primary key cannot be removed.
                outdt.PrimaryKey = null;
                outdt.Columns.Clear();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;
            SqlDataAdapter da = new SqlDataAdapter();

            try
            {
                if (useLock)
                    semaphoreSlim.Wait();

                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandText = _strsql;
                    cmd.CommandTimeout = 30;
                    da.SelectCommand = cmd;
                    da.Fill(outdt);                    
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.writeerrlog(_strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (showMessage)
                    if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                if (useLock)
                    semaphoreSlim.Release();
                cmd.Dispose();
                da.Dispose();
            }
        }

        /// <summary>
        /// Returns the first column of the last row read as a byte array. It returns null when
        /// there are no rows or on any exception, including the failed cast of a NULL value. The
        /// ArrayResult argument serves only as a local; the caller's array is neither read nor
        /// filled.
        /// </summary>
        public static byte[] DBSelect(string _strsql, byte[] ArrayResult)
        {
            SqlCommand cmd;
            SqlDataReader dr;
            try
            {
                ArrayResult = null;
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return null;
            }

            cmd = new SqlCommand();
            cmd.CommandTimeout = 120;

            try
            {
                semaphoreSlim.Wait();
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();                  
                    cmd.Connection = cn;
                    cmd.CommandText = _strsql;
                    cmd.CommandTimeout = 30;
                    dr = cmd.ExecuteReader();
                    // Each row overwrites the previous value, so with several rows only the last
                    // one survives.
                    while (dr.Read())
                    {
                        ArrayResult = (byte[])dr[0];
                    }                  
                    dr.Close();
                    dr.Dispose();
                    return ArrayResult;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.writeerrlog(_strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return null;
            }
            finally
            {
                semaphoreSlim.Release();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Switches back to the live database named in the dat file and rebuilds the connection
        /// through init(int). Every exception is swallowed, so a failed switch gives the caller no
        /// sign and may leave the previous strcon in place.
        /// </summary>
        public static void ChangeDB()
        {
            try
            {                
                currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
                dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);                
                init();
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Switches strcon to _dbname. Names equal to the dat-file database, or to that name plus
        /// _TRAINING, compared case-insensitively after trimming, map to the live and training key
        /// codes; any other name becomes the key code as given. Errors are logged and shown but not
        /// returned.
        /// </summary>
        public static void ChangeDB(string _dbname)
        {
            dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
            try
            {

                // With dat-file name POS, " pos " selects the live key and "Pos_Training" the
                // training key, while "POS2" becomes its own key code.
                if (_dbname.ToUpper().Trim() == dbname.ToUpper())
                {
                    currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
                }
                else if (_dbname.ToUpper().Trim() == (dbname + "_TRAINING").ToUpper())
                {
                    currentDBSetup = IniDatabaseInfoProvider.TrainingDBKeyCode;
                }
                else
                {
                    currentDBSetup = _dbname;
                }

                // Stored untrimmed; the unencrypted init path and init_sa put this value into
                // Initial Catalog.
                dbname = _dbname;

                string _userid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);                

                string _dbnames = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
                string _useridss = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userid"), KeyPassword);
                string _userpwd = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userpassword"), KeyPassword);

                // Using the userid/userpassword credentials on the dat-file database, asks whether
                // a login named loginid exists whose default database is that dat-file database.
                // If found, init(int) rebuilds the connection with loginid; if not, init_sa uses
                // the userid pair instead.
                string dbquery = "Select name From master..syslogins Where dbname = @dbname and name = @name";
                // strdbserver comes from an earlier init(int) or init_sa and is empty before
                // either has run.
                string dbconn = "Server=" + strdbserver + ";Database=" + _dbnames + ";User Id=" + _useridss + ";Password=" + _userpwd;
                DataTable dtZenmetor = new DataTable();
                SqlDataAdapter adt = new SqlDataAdapter(dbquery, dbconn);
                adt.SelectCommand.Parameters.AddWithValue("@dbname", _dbnames);
                adt.SelectCommand.Parameters.AddWithValue("@name", _userid);
                adt.Fill(dtZenmetor);
                if (dtZenmetor.Rows.Count == 0)
                {
                    init_sa();
                }
                else
                {
                    init();
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Same switch as ChangeDB(string), but returns true when the connection was rebuilt and
        /// false on any exception, with no log or dialog.
        /// </summary>
        public static bool bChangeDB(string _dbname1)
        {
            dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
            try
            {
                if (_dbname1.ToUpper().Trim() == dbname.ToUpper())
                {
                    currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
                }
                else if (_dbname1.ToUpper().Trim() == (dbname + "_TRAINING").ToUpper())
                {
                    currentDBSetup = IniDatabaseInfoProvider.TrainingDBKeyCode;
                }
                else
                {
                    currentDBSetup = _dbname1;
                }

                dbname = _dbname1;

                string _userid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);

                string _dbnames = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
                string _useridss = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userid"), KeyPassword);
                string _userpwd = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userpassword"), KeyPassword);

                string dbquery = "Select name From master..syslogins Where dbname = @dbname and name = @name";
                string dbconn = "Server=" + strdbserver + ";Database=" + _dbnames + ";User Id=" + _useridss + ";Password=" + _userpwd;
                DataTable dtZenmetor = new DataTable();
                SqlDataAdapter adt = new SqlDataAdapter(dbquery, dbconn);
                adt.SelectCommand.Parameters.AddWithValue("@dbname", _dbnames);
                adt.SelectCommand.Parameters.AddWithValue("@name", _userid);
                adt.Fill(dtZenmetor);
                if (dtZenmetor.Rows.Count == 0)
                {
                    init_sa();
                }
                else
                {
                    init();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Runs one statement in autocommit mode on its own connection, outside the semaphore and
        /// without a transaction. Returns 0, or -1 after logging, and never shows a dialog.
        /// </summary>
        public static int DBExceWithoutTran(string _sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 120;

            try
            {
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    cmd.Connection = cn;
                    cmd.CommandTimeout = 30;
                    cmd.CommandText = _sql;
                    cmd.ExecuteNonQuery();                   
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog("[DB]\t" + _sql);
                clsUtil.writeerrlog("[DB]\t" + e.Message);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                return (-1);
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Fills outdt from a caller-built, possibly parameterized command, rebuilding its schema
        /// the same way as the string overload. The command is bound to a new connection and its
        /// timeout set to 30 seconds; this method does not dispose it.
        /// </summary>
        public static int DBSelect(SqlCommand sqlcmd, DataTable outdt, bool useLock = true)
        {
            SqlDataAdapter da = null;

            try
            {
                outdt.Clear();
                outdt.PrimaryKey = null;
                outdt.Columns.Clear();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            try
            {
                if (useLock)
                    semaphoreSlim.Wait();

                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    da = new SqlDataAdapter();
                    sqlcmd.Connection = cn;
                    sqlcmd.CommandTimeout = 30;
                    da.SelectCommand = sqlcmd;
                    da.Fill(outdt);
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.writeerrlog(sqlcmd.CommandText);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                if (useLock)
                    semaphoreSlim.Release();
                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// Runs arbitrary command text inside a transaction, fills result.dtResult with its first
        /// result set, adds each completed statement's RecordCount to result.RowsEffected, then
        /// commits. On any exception the transaction is rolled back if still open and result.Error
        /// carries the message. The result is returned either way, so callers check Error rather
        /// than catching.
        /// </summary>
        public static POPsAuthService.Models.RemoteSQL ExecuteSqlCommand(string Command)
        {          
            POPsAuthService.Models.RemoteSQL result = new POPsAuthService.Models.RemoteSQL();
            SqlTransaction trn = null;
            try
            {
                semaphoreSlim.Wait();
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    trn = cn.BeginTransaction();

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = cn;
                    cmd.CommandText = Command;
                    cmd.Transaction = trn;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);


                    result.dtResult = new DataTable();
                    // The handler is attached before Fill so every statement in the batch reports
                    // its count as the adapter executes it.
                    cmd.StatementCompleted += (s, e) => result.RowsEffected += e.RecordCount;
                    da.Fill(result.dtResult);

                    trn.Commit();

                    da.Dispose();
                }
            }
            catch (Exception e)
            {
                if (trn?.Connection != null)   // closing the connection has already rolled it back
                    trn.Rollback();
                result.Error = e.Message.ToString();
            }
            finally
            {
                semaphoreSlim.Release();
                if (trn != null)
                    trn.Dispose();
            }
            return result;
        }

        /// <summary>
        /// DataSet form of the SqlCommand query: outds is reset, then receives one table per result
        /// set. The command's connection and 30-second timeout are overwritten, and this method
        /// does not dispose it.
        /// </summary>
        public static int DBSelect(SqlCommand sqlcmd, DataSet outds, bool useLock = true)
        {
            SqlDataAdapter da = null;

            try
            {
                outds.Reset();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            try
            {
                if (useLock)
                    semaphoreSlim.Wait();

                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    da = new SqlDataAdapter();
                    sqlcmd.Connection = cn;
                    sqlcmd.CommandTimeout = 30;
                    da.SelectCommand = sqlcmd;
                    da.Fill(outds);
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(e.Message + e.StackTrace);
                clsUtil.writeerrlog(sqlcmd.CommandText);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                if (useLock)
                    semaphoreSlim.Release();
                if (da != null)
                    da.Dispose();
            }
        }

        /// <summary>
        /// First column of the first row as text, through the SqlCommand row-list overload below;
        /// empty on failure, no rows, or a NULL or empty value.
        /// </summary>
        public static string DBSelect(SqlCommand sqlcmd)
        {
            int ireturn = -100;
            ArrayList t_arraylist = new ArrayList();

            ireturn = DBSelect(sqlcmd, t_arraylist);

            if (ireturn == 0 && t_arraylist.Count != 0)
            {
                string[] strarraylist = (string[])t_arraylist[0];
                return strarraylist[0];
            }
            else
                return "";
        }

        /// <summary>
        /// Copies the command's result into _al as one string[] per row, the same layout as the
        /// string overload. Locking happens inside the DataTable overload it calls. Returns 0 or
        /// -1.
        /// </summary>
        public static int DBSelect(SqlCommand sqlcmd, ArrayList _al)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                _al.Clear();
            }
            catch (System.NullReferenceException e)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }

            var dt = new DataTable();
            try
            {
                if (DBSelect(sqlcmd, dt, true) == 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var arr = new string[dt.Columns.Count];
                        for (var i = 0; i < dt.Columns.Count; i++)
                        {
                            arr[i] = row[i].ToString();
                        }
                        _al.Add(arr);
                    }
                }
                else
                    return -1;
                return 0;
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog("[DB]\t" + sqlcmd.CommandText.Trim());
                clsUtil.writeerrlog("[DB]\t" + e.Message);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return -1;
            }
            finally
            {
                dt.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Executes one caller-built command in its own transaction with a 30-second timeout. A
        /// SqlException is rolled back, logged and shown, and -1 is returned instead of a rethrow
        /// as in the string overloads.
        /// </summary>
        public static int DBExec(SqlCommand sqlcmd)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            string strsql = "";
            SqlTransaction trn = null;
            try
            {
                semaphoreSlim.Wait();
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    trn = cn.BeginTransaction();
                    sqlcmd.Connection = cn;
                    sqlcmd.CommandTimeout = 30;
                    sqlcmd.Transaction = trn;
                    strsql = sqlcmd.CommandText;
                    sqlcmd.ExecuteNonQuery();

                    trn.Commit();
                    return 0;
                }
            }
            catch (SqlException e)
            {
                if (trn?.Connection != null)   // closing the connection has already rolled it back
                    trn.Rollback();

                clsUtil.writeerrlog("[DB]\t" + e.Message);

                clsUtil.writeerrlog("[DB]\t" + strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                semaphoreSlim.Release();
                if (trn != null)
                    trn.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Executes the commands in list order in one transaction, so they all commit or all roll
        /// back. Commands with empty CommandText are skipped, and each keeps its own
        /// CommandTimeout. Returns 0, or -1 after rollback, logging and an optional dialog on
        /// SqlException.
        /// </summary>
        public static int DBExec(List<SqlCommand> cmdlist)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            string strsql = "";
            SqlTransaction trn = null;
            try
            {
                semaphoreSlim.Wait();
                using (SqlConnection cn = new SqlConnection(strcon))
                {
                    cn.Open();
                    trn = cn.BeginTransaction();
                    foreach (SqlCommand command in cmdlist)
                    {
                        if (command.CommandText.Length == 0)
                        {
                            continue;
                        }
                        else
                        {
                            command.Connection = cn;
                            command.Transaction = trn;
                            strsql = command.CommandText;
                            command.ExecuteNonQuery();
                        }
                    }
                    trn.Commit();
                    return 0;
                }
            }
            catch (SqlException e)
            {
                if (trn?.Connection != null)   // closing the connection has already rolled it back
                    trn.Rollback();

                clsUtil.writeerrlog("[DB]\t" + e.Message);

                clsUtil.writeerrlog("[DB]\t" + strsql);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (Environment.UserInteractive) MessageBox.Show(e.Message);
                return (-1);
            }
            finally
            {
                semaphoreSlim.Release();
                if (trn != null)
                    trn.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns strcon as the last init, init_sa or SetConnectionString call left it; it is
        /// empty before any of them has run.
        /// </summary>
        public static string GetConnectionString()
        {
            return strcon;
        }

        /// <summary>
        /// Stores the parts in the public properties and builds the SQL-authentication string used
        /// on the unencrypted path. SetConnectionString("SRV\INST", "POS", "u", "p", 30) gives
        /// Integrated security=false;Data Source=SRV\INST;User ID=u;Initial Catalog=POS;Connect
        /// Timeout=30;Password =p.
        /// </summary>
        public static void SetConnectionString(string dpIP, string dbName, string username, string password, int timeout)
        {
            clsDBProcess.dpIP = dpIP;
            clsDBProcess.dbName = dbName;
            clsDBProcess.username = username;
            clsDBProcess.password = password;

            strcon = @"Integrated security=false;Data Source=" + dpIP + ";User ID=" + username + ";Initial Catalog="
                + dbName + ";Connect Timeout=" + timeout + ";Password =" + password;
        }
    }
}
