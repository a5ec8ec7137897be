/*
 * Wraps SQL Server access for client code. Each instance builds one connection string, either from
 * constructor arguments or from values read through clsUtil.readini, where the login, password and
 * database name pass through EncryptDecrypt.DecryptString. Every query then opens a fresh
 * SqlConnection on that string and disposes it when the call ends. Read calls fill a
 * caller-supplied DataSet or DataTable; the string and ArrayList overloads reuse those fills and
 * take the first cell or convert the rows with clsUtil.dr2al. Write calls run one statement, a
 * collection of statements or SqlCommand objects inside a single transaction, committed at the end
 * or rolled back on an exception. Each instance serializes its connection work with Monitor on
 * dbMonitorObject, and failures are logged and returned as false or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#region Log4Net Library
using log4net;
using log4net.Config;
#endregion

namespace ZENMETOR.Util
{
    /// <summary>
    /// DB Connection 관리하는 클래스- Client Side
    /// </summary>
    public class DBManager
    {
        /// <summary>쿼리를 실행중일때 이벤트 처리 핸들러</summary>
        public delegate void ExecuteEventHandler(object sender, int intIndex, string strMsg, string strQuery);
        /// <summary>쿼리를 실행중일때  발생하는 이벤트</summary>
        public event ExecuteEventHandler eventExecute;
        /// <summary>쿼리를 실행중일때  발생하는 이벤트 처리 함수</summary>
        /// <param name="_intIndex"></param>
        /// <param name="_strMsg"></param>
        /// <param name="_strQuery"></param>
        protected virtual void OnExecuteEvent(int _intIndex, string _strMsg, string _strQuery)
        {
            // Checked first so that raising the event with no subscribers does nothing instead of
            // throwing.
            if (eventExecute != null)
            {
                // Handlers run synchronously on the calling thread with this manager as sender.
                // When raised from ExecuteQuery(ICollection), the transaction is still open and
                // dbMonitorObject is still held, so a slow handler delays the batch and any other
                // query on this instance.
                eventExecute(this, _intIndex, _strMsg, _strQuery);
            }
        }
        /// <summary>DB Connection정보</summary> 
        private string m_strConnectionString = string.Empty;
        /// <summary>
        /// Static key handed to EncryptDecrypt.DecryptString for the three ini-read field values
        /// below. All instances share it.
        /// </summary>
        private static string KeyPassword = "<KEY_PASSWORD>";
        /// <summary>
        /// Evaluated once, when the type is first used, so later edits to the ini value have no
        /// effect. An empty INSTANCE gives an empty suffix; otherwise the suffix is a backslash
        /// plus the name. SetConnectionString appends it to the host, so INSTANCE = SQLEXPRESS with
        /// host SERVER01 gives Data Source=SERVER01\SQLEXPRESS.
        /// </summary>
        private static string strInstance = clsUtil.readini("DB", "INSTANCE") == string.Empty ? string.Empty : "\\" + clsUtil.readini("DB", "INSTANCE");
        /// <summary>db Id</summary>
        private string m_strID = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);
        /// <summary>db pass</summary>
        private string m_strPW = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginpassword"), KeyPassword);
        /// <summary>database Name</summary>
        private string m_strDBName = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
        /// <summary>Connection 유지 여부</summary>
        private bool m_bIsKeepConnection = false;
        #region Setter

        /// <summary>db Id</summary>
        public string ID
        {
            // Field initializers run for every constructor, so this always returns the value
            // decrypted from the dat file. A login passed to an overloaded constructor only goes
            // into the connection string and is not reflected here.
            get { return m_strID; }
        }

        /// <summary>db pass</summary>
        public string PW
        {
            // Like ID, this holds the decrypted file value whatever password a constructor was
            // given.
            get { return m_strPW; }
        }

        /// <summary>database Name</summary>
        public string DBName
        {
            // Starts as the decrypted file value and is replaced only by ChangeDB; a catalog given
            // to a constructor does not change it.
            get { return m_strDBName; }
        }

        #endregion
        // The connection of this instance, as its constructor or ChangeDB set it.
        private string connString => m_strConnectionString;
        /// <summary>
        /// Per-instance lock. Every method that opens a connection enters it, so calls on one
        /// instance from several threads run one at a time. Separate DBManager instances do not
        /// block each other.
        /// </summary>
        object dbMonitorObject = new object();
        #region Constructor
        /// <summary>
        /// Default 생성자
        /// </summary>
        /// <remarks>ini 파일에서 DB정보를 읽어서 string 만들어준다.
        /// ini 파일에 정보가 없으면, Exception 발생한다.</remarks>
        public DBManager()
        {
            m_bIsKeepConnection = false;
            // By the time this body runs, the field initializers have already filled m_strID,
            // m_strPW and m_strDBName. Only the server host is read here, from the DBIP key of the
            // DB section.
            m_strConnectionString = SetConnectionString(clsUtil.readini("DB", "DBIP"), m_strID, m_strPW, m_strDBName);
        }



        /// <summary>
        /// 오버로딩 생성자
        /// </summary>
        /// <param name="_strDBIP">서버 IP 주소</param>
        /// <param name="_strID">DB ID</param>
        /// <param name="_strPW">DB 비밀번호</param>
        /// <param name="_strDBName">DB Catalog Name</param>
        public DBManager(string _strDBIP, string _strID, string _strPW, string _strDBName)
        {
            m_bIsKeepConnection = false;
            // The given credentials and catalog exist only inside the stored connection string;
            // ChangeDB later rebuilds the string from the ini host and the file-based credentials.
            m_strConnectionString = SetConnectionString(_strDBIP, _strID, _strPW, _strDBName);
        }

        /// <summary>
        /// 오버로딩 생성자
        /// </summary>
        /// <param name="_strConnectionString">DB Connection String</param>
        public DBManager(string _strConnectionString)
        {
            m_bIsKeepConnection = false;
            // The string is stored as given, without validation. It is first used when a query
            // opens a connection.
            m_strConnectionString = _strConnectionString;
        }

        public DBManager(bool _bIsKeepConnection)
        {
            m_bIsKeepConnection = _bIsKeepConnection;
            // Same construction as the default constructor; only the flag differs.
            m_strConnectionString = SetConnectionString(clsUtil.readini("DB", "DBIP"), m_strID, m_strPW, m_strDBName);
        }

        /// <summary>
        /// 오버로딩 생성자
        /// </summary>
        /// <param name="_strDBIP">서버 IP 주소</param>
        /// <param name="_strID">DB ID</param>
        /// <param name="_strPW">DB 비밀번호</param>
        /// <param name="_strDBName">DB Catalog Name</param>
        public DBManager(bool _bIsKeepConnection, string _strDBIP, string _strID, string _strPW, string _strDBName)
        {
            m_bIsKeepConnection = _bIsKeepConnection;
            // Same as the four-argument constructor, plus the flag.
            m_strConnectionString = SetConnectionString(_strDBIP, _strID, _strPW, _strDBName);
        }

        /// <summary>
        /// 오버로딩 생성자
        /// </summary>
        /// <param name="_strConnectionString">DB Connection String</param>
        public DBManager(bool _bIsKeepConnection, string _strConnectionString)
        {
            m_bIsKeepConnection = _bIsKeepConnection;
            // Stored as given, like the single-string constructor.
            m_strConnectionString = _strConnectionString;
        }
        #endregion

        /// <summary>
        /// DB Catalog 변경하기
        /// </summary>
        /// <param name="_strCatalog">변경하려는 DB 이름</param>
        /// <returns>Connection Check</returns>
        /// <remarks>연결이 유지되는 상황일 경우, DBProcess.xml 정보도 변경시켜 주어야 한다.</remarks>
        public bool ChangeDB(string _strCatalog)
        {
            // Runs before the try block, so an exception from clsDBProcess.ChangeDB reaches the
            // caller instead of producing false.
            clsDBProcess.ChangeDB(_strCatalog);
            //DBProcess에  변경할 DB를 넘겨주면 재 설정 되도록 함.
            try
            {
                // Updates DBName and rebuilds the string from the ini DBIP and the stored
                // credentials. An instance created with an explicit host or connection string is
                // therefore switched to the ini server with the file credentials. No open
                // connection is affected; the next query uses the new string.
                m_strDBName = _strCatalog;
                m_strConnectionString = SetConnectionString(clsUtil.readini("DB", "DBIP"), m_strID, m_strPW, m_strDBName);
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} /r/n {1}", e.Message, e.StackTrace));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                // Failure is reported only through the logs and this false. m_strDBName may
                // already hold the new name at this point.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ConnectionString 생성하기
        /// </summary>
        /// <param name="_strDBIP">서버 IP 주소</param>
        /// <param name="_strID">DB ID</param>
        /// <param name="_strPW">DB 비밀번호</param>
        /// <param name="_strDBName">DB Catalog Name</param>
        /// <returns>Connection String</returns>
        public string SetConnectionString(string _strDBIP, string _strID, string _strPW, string _strDBName)
        {
            // Placeholders: {0} is the host plus the instance suffix, {1} the user, {2} the
            // catalog and {3} the password. Values are inserted as they are. Connect Timeout=30
            // limits how long Open waits; the CommandTimeout set elsewhere limits each statement.
            // Example: ("SERVER01", "u", "p", "DB1") with an empty suffix gives Data
            // Source=SERVER01;User ID=u;Initial Catalog=DB1.
            return string.Format("Integrated security=false;Data Source={0};User ID={1};Initial Catalog={2};Connect Timeout=30;Password = {3}", (_strDBIP + strInstance), _strID, _strDBName, _strPW);
        }

        /// <summary>
        /// DB 연결 해제하기
        /// </summary>
        /// <param name="_cConn">Cloase 시킬 DB Connection-Call by Ref</param>
        /// <returns>Connection Close Check</returns>
        /// <remarks>IDisposible 인터페이스 참조, Connection에 연결정보를 없애준다
        /// 이 함수를 실행시키면, 연결해제 된다 연결해제되면, 아래 함수들은 null이
        /// return 된다</remarks>
        public bool DisposeDB(ref SqlConnection _cConn)
        {
            try
            {
                // A null connection counts as success. The finally block still runs and stores
                // null again.
                if (_cConn == null)
                {
                    return true;
                }

                // Both paths through the try return true; the actual release happens in the
                // finally block.
                return true;
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} /r/n {1}", e.Message, e.StackTrace));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                return false;
            }
            finally
            {
                // Because the parameter is ref, the caller's variable is disposed and then set to
                // null. Afterwards the caller cannot reuse that connection object.
                if (_cConn != null)
                {
                    _cConn.Dispose();
                }

                _cConn = null;
            }
        }

        /// <summary>
        /// DB로  DataSet 주기
        /// </summary>
        /// <param name="_strQuery">실행할 Query</param>
        /// <param name="_dsResult">조회하고자하는 DataSet</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks>Strored Procedure 주의 Parameter가 없는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public bool SelectQuery(string _strQuery, DataSet _dsResult)
        {
            // Reset removes the tables, relations and constraints of the DataSet, so repeated
            // fills into the same instance start from an empty schema rather than merging into an
            // old one.
            try
            {
                //Dataset초기화
                _dsResult.Reset();
            }
            catch (NullReferenceException nEx)
            {
                // A null DataSet is not turned into false. The error is logged, a message box is
                // shown on the calling thread (a modal UI call, even from a worker thread), and
                // the exception is rethrown to the caller.
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nEx);
                MessageBox.Show(nEx.Message);
                throw nEx;
            }

            SqlCommand cmdQuery = null;
            SqlDataAdapter sdaQuery = null;

            try
            {
                // Entered inside the try so that the finally block releases it on every path,
                // including returns from inside the using block.
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    cmdQuery = connQuery.CreateCommand();
                    sdaQuery = new SqlDataAdapter();
                    cmdQuery.Connection = connQuery;
                    cmdQuery.CommandText = _strQuery;
                    // Command timeout in seconds for executing the query. It is separate from the
                    // 30-second connect timeout in the connection string.
                    cmdQuery.CommandTimeout = 30;

                    sdaQuery.SelectCommand = cmdQuery;
                    // Adds one table per result set returned by the batch. With a SqlDataAdapter
                    // these are named Table, Table1 and so on.
                    sdaQuery.Fill(_dsResult);

                    // Returning from inside the using closes the connection first. The finally
                    // block then releases the lock and disposes the adapter and command.
                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, _strQuery));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                // On failure the caller's DataSet is disposed. The null assignment changes only
                // this parameter, because it is not passed by ref; the caller's variable still
                // points to the disposed object.
                if (_dsResult != null)
                {
                    _dsResult.Dispose();
                }
                _dsResult = null;
                return false;
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
                if (sdaQuery != null)
                {
                    sdaQuery.Dispose();
                }
                if (cmdQuery != null)
                {
                    cmdQuery.Dispose();
                }

            }
        }

        /// <summary>
        /// MakeQuery joins the strings into one batch sent as a single command, with no
        /// transaction. A batch of several SELECTs produces several tables in the DataSet.
        /// </summary>
        public bool SelectQuery(ICollection _iCollection, DataSet _dsResult)
        {
            string strQuery = this.MakeQuery(_iCollection);
            return this.SelectQuery(strQuery, _dsResult);
        }

        /// <summary>
        /// DB에서 조회한 값을 String으로 주기
        /// </summary>
        /// <param name="_strQuery">실행할 Query</param>
        /// <param name="_strResult">조회한 결과</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks>Strored Procedure 주의 Parameter가 없는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public bool SelectQuery(string _strQuery, ref string _strResult)
        {
            // Delegates to the DataSet overload and returns the first column of the first row.
            // Example: SELECT COUNT(*) returning 5 gives "5" and true. A failed query and a query
            // with no rows both give an empty string and false. A NULL cell becomes an empty
            // string with true, because DBNull.ToString returns "".
            using (DataSet dsQuery = new DataSet())
            {
                if (this.SelectQuery(_strQuery, dsQuery))
                {
                    if ((dsQuery != null) && (dsQuery.Tables.Count > 0) && (dsQuery.Tables[0].Rows.Count > 0))
                    {
                        //데이타셋의 첫번째 행, 첫번째 칼럼 값을 리턴
                        _strResult = dsQuery.Tables[0].Rows[0][0].ToString();
                        return true;
                    }
                    else
                    {
                        _strResult = string.Empty;
                        return false;
                    }
                }
                else
                {
                    _strResult = string.Empty;
                    return false;
                }
            }
        }
        /// <summary>
        /// DB에서 조회한 값을 String으로 주기(SqlCommand 전달)
        /// </summary>
        /// <param name="_strCommand">실행할 실행 Command</param>
        /// <param name="_strResult">조회한 결과</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks>Strored Procedure 주의 Parameter가 없는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public bool SelectQuery(SqlCommand _strCommand, ref string _strResult)
        {
            using (DataSet dsQuery = new DataSet())
            {
                // Same first-cell logic as the string-query version, but the fill goes through
                // SelectQuery(SqlCommand, DataSet), so the caller's command and its parameters are
                // used.
                if (this.SelectQuery(_strCommand, dsQuery))
                {
                    if ((dsQuery != null) && (dsQuery.Tables.Count > 0) && (dsQuery.Tables[0].Rows.Count > 0))
                    {
                        //데이타셋의 첫번째 행, 첫번째 칼럼 값을 리턴
                        _strResult = dsQuery.Tables[0].Rows[0][0].ToString();
                        return true;
                    }
                    else
                    {
                        _strResult = string.Empty;
                        return false;
                    }
                }
                else
                {
                    _strResult = string.Empty;
                    return false;
                }
            }
        }

        /// <summary>
        /// DB에서 조회한 값을 Array List로 주기
        /// </summary>
        /// <param name="_strQuery">실행할 Query</param>
        /// <param name="_arrResult">조회한 결과</param>
        /// <returns>쿼리 실행 여부</returns>
        /// <remarks>Strored Procedure 주의, Parameter가 없는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public bool SelectQuery(string _strQuery, ArrayList _arrResult)
        {
            try
            {
                // The list is cleared before the query runs, so after a failure it stays empty
                // rather than keeping earlier contents. A null list is logged, shown in a message
                // box and rethrown.
                _arrResult.Clear();
            }
            catch (NullReferenceException nEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nEx);
                MessageBox.Show(nEx.Message);
                throw nEx;
            }

            using (DataTable dtQueryResult = new DataTable())
            {
                // Uses the DataTable overload, so only the first result set is converted.
                if (this.SelectQuery(_strQuery, dtQueryResult))
                {
                    //DataReader로 받은 값을 Array List로 바꾸기
                    ArrayList arrParsinQueryResult = clsUtil.dr2al(dtQueryResult);
                    // Appends whatever clsUtil.dr2al produced for the filled table. Since the list
                    // was cleared above, it holds only this query's rows.
                    _arrResult.AddRange(arrParsinQueryResult);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// DB에서 조회한 값을 Array List로 주기(SqlCommand 전달)
        /// </summary>
        /// <param name="_strCommand">실행할 실행 Command</param>
        /// <param name="_arrResult">조회한 결과</param>
        /// <returns>쿼리 실행 여부</returns>
        /// <remarks>Strored Procedure 주의, Parameter가 없는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public bool SelectQuery(SqlCommand _strCommand, ArrayList _arrResult)
        {
            try
            {
                _arrResult.Clear();
            }
            catch (NullReferenceException nEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nEx);
                MessageBox.Show(nEx.Message);
                throw nEx;
            }

            using (DataTable dtQueryResult = new DataTable())
            {
                if (this.SelectQuery(_strCommand, dtQueryResult))
                {
                    //DataReader로 받은 값을 Array List로 바꾸기
                    ArrayList arrParsinQueryResult = clsUtil.dr2al(dtQueryResult);
                    // Only reached when the fill succeeded. On failure the list stays empty from
                    // the Clear above.
                    _arrResult.AddRange(arrParsinQueryResult);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// DB에서 조회한 값을 String으로 주기
        /// </summary>
        /// <param name="_strQuery">실행할 Query</param>
        /// <returns>조회한 결과</returns>
        /// <remarks>InnerCall 주의_Query를 실행하기만 원하는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public string SelectQuery(string _strQuery)
        {
            // Convenience form without an out value. An empty string means failure, no rows or a
            // NULL first cell, and callers cannot tell these apart.
            using (DataSet dsQuery = new DataSet())
            {
                if (this.SelectQuery(_strQuery, dsQuery))
                {
                    if ((dsQuery != null) && (dsQuery.Tables.Count > 0) && (dsQuery.Tables[0].Rows.Count > 0))
                    {
                        //데이타셋의 첫번째 행, 첫번째 칼럼 값을 리턴
                        return dsQuery.Tables[0].Rows[0][0].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// DB에서 조회한 값을 String으로 주기(SqlCommand 전달)
        /// </summary>
        /// <param name="cmdQuery">실행할 실행 Command</param>
        /// <returns>조회한 결과</returns>
        /// <remarks>InnerCall 주의_Query를 실행하기만 원하는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public string SelectQuery(SqlCommand cmdQuery)
        {
            using (DataSet dsQuery = new DataSet())
            {
                // Same as the string version, but runs the caller's SqlCommand through the DataSet
                // overload.
                if (this.SelectQuery(cmdQuery, dsQuery))
                {
                    if ((dsQuery != null) && (dsQuery.Tables.Count > 0) && (dsQuery.Tables[0].Rows.Count > 0))
                    {
                        //데이타셋의 첫번째 행, 첫번째 칼럼 값을 리턴
                        return dsQuery.Tables[0].Rows[0][0].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        #region DataTable
        /// <summary>
        /// DB로  DataTable 주기
        /// </summary>
        /// <param name="_strQuery">실행할 Query</param>
        /// <param name="_dtResult">조회하고자하는 DataTable</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks>Strored Procedure 주의 Parameter가 없는 경우, Parameter가 null이
        /// 와도 실행 되도록 하고, Strored Procedure가 조회한 결과를 _ArrResult로
        /// return 해준다</remarks>
        public bool SelectQuery(string _strQuery, DataTable _dtResult)
        {
            try
            {
                // Rows are cleared and the primary key is dropped before the columns are removed,
                // because key columns belong to a constraint and cannot be removed while it
                // exists. Fill then rebuilds the schema from the query result.
                _dtResult.Clear();
                _dtResult.PrimaryKey = null;
                _dtResult.Columns.Clear();
            }
            catch (NullReferenceException nEx)
            {
                // A null table is handled like a null DataSet: logged, shown to the user and
                // rethrown.
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nEx);
                MessageBox.Show(nEx.Message);
                throw nEx;
            }

            SqlCommand cmdQuery = null;
            SqlDataAdapter sdaQuery = null;

            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    cmdQuery = connQuery.CreateCommand();
                    sdaQuery = new SqlDataAdapter();
                    cmdQuery.Connection = connQuery;
                    cmdQuery.CommandText = _strQuery;
                    cmdQuery.CommandTimeout = 30;

                    sdaQuery.SelectCommand = cmdQuery;
                    // Filling a DataTable loads only the first result set; further result sets in
                    // the batch are not kept.
                    sdaQuery.Fill(_dtResult);

                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, _strQuery));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                if (_dtResult != null)
                {
                    // The caller's table is disposed on failure. The null assignment affects only
                    // this parameter.
                    _dtResult.Dispose();
                }
                _dtResult = null;
                return false;
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
                if (sdaQuery != null)
                {
                    sdaQuery.Dispose();
                }
                if (cmdQuery != null)
                {
                    cmdQuery.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 쿼리 실행하기
        /// </summary>
        /// <param name="_strQuery">실행할 Query</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks></remarks>
        public bool ExecuteQuery(string _strQuery)
        {
            // All three locals are declared before the try so the catch and finally blocks can
            // reach them.
            SqlCommand cmdQuery = null;
            SqlDataAdapter sdaQuery = null;
            SqlTransaction sqlQueryTran = null;

            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    cmdQuery = connQuery.CreateCommand();
                    sdaQuery = new SqlDataAdapter();
                    cmdQuery.Connection = connQuery;
                    cmdQuery.CommandText = _strQuery;
                    cmdQuery.CommandTimeout = 30;

                    // The transaction begins only after the connection is open and the command is
                    // built, and the command is enlisted in it before execution.
                    sqlQueryTran = connQuery.BeginTransaction();
                    cmdQuery.Transaction = sqlQueryTran;
                    cmdQuery.ExecuteNonQuery();
                    // Commit is reached only if ExecuteNonQuery did not throw. Otherwise the catch
                    // block attempts a rollback.
                    sqlQueryTran.Commit();

                    // This is the only success exit. Every failure falls through to the return
                    // false after the finally block.
                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, _strQuery));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                try
                {
                    // Any exception thrown by Rollback, including the case where the failure
                    // happened before a transaction existed, is logged and swallowed, so the
                    // method still returns false.
                    sqlQueryTran.Rollback();
                }
                catch (Exception ex)
                {
                    clsUtil.writeerrlog(string.Format("[DBManager(RollBack)] {0} /r/n {1}", ex.Message, ex.StackTrace));
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                }
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
                if (sdaQuery != null)
                {
                    sdaQuery.Dispose();
                }
                if (cmdQuery != null)
                {
                    cmdQuery.Dispose();
                }
                if (sqlQueryTran != null)
                {
                    // The transaction is disposed after the command. The connection has already
                    // been closed by the using block.
                    sqlQueryTran.Dispose();
                }

            }

            return false;
        }

        /// <summary>
        /// 쿼리 실행하기
        /// </summary>
        /// <param name="_iCollection"></param>
        /// <returns></returns>
        public bool ExecuteQuery(ICollection _iCollection)
        {
            SqlCommand cmdQuery = null;
            SqlDataAdapter sdaQuery = null;
            SqlTransaction sqlQueryTran = null;

            // Declared outside the try so the catch can log the statement that was running when
            // the failure happened.
            string strSql = string.Empty;
            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    cmdQuery = connQuery.CreateCommand();
                    sdaQuery = new SqlDataAdapter();
                    cmdQuery.Connection = connQuery;
                    cmdQuery.CommandTimeout = 30;

                    sqlQueryTran = connQuery.BeginTransaction();
                    cmdQuery.Transaction = sqlQueryTran;
                    // intCnt counts only executed statements and starts at 1 for the first one,
                    // which is the index handlers receive.
                    int intCnt = 0;
                    string strFirstLine = string.Empty;
                    // The whole collection runs in one transaction, in enumeration order. An
                    // exception in any statement rolls back all of them. An empty collection
                    // commits an empty transaction and returns true.
                    foreach (object o in _iCollection)
                    {
                        // Elements that are not strings become null through as, and they are
                        // skipped together with empty strings, without being counted.
                        strSql = o as string;
                        if (!string.IsNullOrEmpty(strSql))
                        {
                            cmdQuery.CommandText = strSql;
                            cmdQuery.ExecuteNonQuery();
                            intCnt++;
                            if (strSql.Length > 0)
                            {
                                // The event fires only for statements that contain
                                // Environment.NewLine after position 0; single-line statements
                                // raise nothing. Example: "-- A\r\nINSERT...", "--
                                // A\r\nUPDATE...", "-- B\r\nDELETE..." raise (1, "-- A", sql1),
                                // (2, "", ""), (3, "-- B", sql3).
                                if (strSql.IndexOf(Environment.NewLine) > 0)
                                {
                                    if (strFirstLine != strSql.Substring(0, strSql.IndexOf(Environment.NewLine)))
                                    {
                                        strFirstLine = strSql.Substring(0, strSql.IndexOf(Environment.NewLine));
                                        this.OnExecuteEvent(intCnt, strFirstLine, strSql);
                                    }
                                    else
                                    {
                                        this.OnExecuteEvent(intCnt, string.Empty, string.Empty);
                                    }
                                }
                            }
                        }
                    }

                    // Reached only after every statement succeeded, so a partial batch is never
                    // committed.
                    sqlQueryTran.Commit();

                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, strSql));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                try
                {
                    // A rollback failure is logged and not rethrown, so the caller still receives
                    // false.
                    sqlQueryTran.Rollback();
                }
                catch (Exception ex)
                {
                    clsUtil.writeerrlog(string.Format("[DBManager(RollBack)] {0} /r/n {1}", ex.Message, ex.StackTrace));
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                }
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
                if (sdaQuery != null)
                {
                    sdaQuery.Dispose();
                }
                if (cmdQuery != null)
                {
                    cmdQuery.Dispose();
                }
                if (sqlQueryTran != null)
                {
                    sqlQueryTran.Dispose();
                }

            }

            return false;
        }

        /// <summary>
        /// Builds one batch by appending each non-empty string followed by ";". Example: ["SELECT
        /// 1", null, "", "SELECT 2"] gives "SELECT 1;SELECT 2;". An empty collection gives an empty
        /// string, and a null collection throws on enumeration.
        /// </summary>
        public string MakeQuery(ICollection _iCollection)
        {
            StringBuilder sb = new StringBuilder();

            foreach (object o in _iCollection)
            {
                string strSql = o as string;
                if (!string.IsNullOrEmpty(strSql))
                {
                    sb.Append(string.Format("{0};", strSql));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 쿼리 실행하기
        /// </summary>
        /// <param name="cmd">실행할 Command</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks></remarks>
        public bool ExecuteQuery(SqlCommand cmd)
        {
            // The caller's command is changed in place: it receives this call's connection,
            // timeout and transaction. It is not disposed, so the caller keeps ownership of it.
            SqlTransaction sqlQueryTran = null;
            string strQuery = string.Empty;

            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    cmd.Connection = connQuery;
                    cmd.CommandTimeout = 30;
                    // The text is captured before execution so the catch block can log it.
                    strQuery = cmd.CommandText;
                    sqlQueryTran = connQuery.BeginTransaction();
                    cmd.Transaction = sqlQueryTran;
                    cmd.ExecuteNonQuery();
                    // Commit only follows a successful ExecuteNonQuery. Parameter values and
                    // output parameters stay on the caller's command.
                    sqlQueryTran.Commit();

                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, strQuery));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                try
                {
                    // A rollback failure is logged and swallowed, and the method returns false.
                    sqlQueryTran.Rollback();
                }
                catch (Exception ex)
                {
                    clsUtil.writeerrlog(string.Format("[DBManager(RollBack)] {0} /r/n {1}", ex.Message, ex.StackTrace));
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                }
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
            }

            return false;
        }

        /// <summary>
        /// 쿼리 실행하기
        /// </summary>
        /// <param name="cmdlist">실행할 Command 목록</param>
        /// <returns>Query 실행 여부</returns>
        /// <remarks></remarks>
        public bool ExecuteQuery(List<SqlCommand> cmdlist)
        {
            SqlTransaction sqlQueryTran = null;
            string strQuery = string.Empty;

            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    // One transaction covers the whole list. The commands run in list order and
                    // are all committed or all rolled back. An empty list commits nothing and
                    // returns true.
                    sqlQueryTran = connQuery.BeginTransaction();
                    foreach (SqlCommand cmd in cmdlist)
                    {
                        // Updated before each command runs, so on failure the log shows the text
                        // of the command that threw.
                        strQuery = cmd.CommandText;
                        cmd.Connection = connQuery;
                        cmd.CommandTimeout = 30;
                        cmd.Transaction = sqlQueryTran;
                        // Each command is bound to this connection and transaction just before it
                        // runs. None is disposed, so the caller still owns them.
                        cmd.ExecuteNonQuery();
                    }
                    sqlQueryTran.Commit();
                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, strQuery));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                try
                {
                    sqlQueryTran.Rollback();
                }
                catch (Exception ex)
                {
                    clsUtil.writeerrlog(string.Format("[DBManager(RollBack)] {0} /r/n {1}", ex.Message, ex.StackTrace));
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                }
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
            }

            return false;
        }

        /// <summary>
        /// DB에서 조회한 값을 DataSet으로 주기(SqlCommand 전달)
        /// </summary>
        /// <param name="cmd">실행할 Command</param>
        /// <param name="_dsResult">조회하고자하는 DataSet</param>
        /// <returns>Query 실행 여부</returns>
        public bool SelectQuery(SqlCommand cmd, DataSet _dsResult)
        {
            try
            {
                //Dataset초기화
                _dsResult.Reset();
            }
            catch (NullReferenceException nEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nEx);
                MessageBox.Show(nEx.Message);
                throw nEx;
            }

            // The adapter is created before the lock is taken, and the finally block always
            // disposes it.
            SqlDataAdapter sdaQuery = new SqlDataAdapter();
            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    // The caller's command keeps its text, type and parameters; only its
                    // connection and timeout are replaced here.
                    cmd.Connection = connQuery;
                    cmd.CommandTimeout = 30;

                    sdaQuery.SelectCommand = cmd;
                    // Adds a table for each result set of the command.
                    sdaQuery.Fill(_dsResult);

                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, cmd.CommandText));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                // Unlike the string-query overload, this one leaves the caller's DataSet
                // undisposed on failure; it may hold tables filled before the error.
                return false;
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
                // Only the adapter is disposed. The caller's command stays alive, still
                // referencing the closed connection.
                sdaQuery.Dispose();
            }
        }

        /// <summary>
        /// DB에서 조회한 값을 DataTable로 주기(SqlCommand 전달)
        /// </summary>
        /// <param name="cmd">실행할 Command</param>
        /// <param name="_dtResult">조회하고자하는 DataTable</param>
        /// <returns>Query 실행 여부</returns>
        public bool SelectQuery(SqlCommand cmd, DataTable _dtResult)
        {
            try
            {
                // Resets the table as in the string-query DataTable overload: rows, then the
                // primary key, then the columns.
                _dtResult.Clear();
                _dtResult.PrimaryKey = null;
                _dtResult.Columns.Clear();
            }
            catch (NullReferenceException nEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nEx);
                MessageBox.Show(nEx.Message);
                throw nEx;
            }

            SqlDataAdapter sdaQuery = new SqlDataAdapter();
            try
            {
                Monitor.Enter(dbMonitorObject);
                using (SqlConnection connQuery = new SqlConnection(connString))
                {
                    connQuery.Open();
                    cmd.Connection = connQuery;
                    cmd.CommandTimeout = 30;

                    sdaQuery.SelectCommand = cmd;
                    // Only the first result set of the command is loaded into the table.
                    sdaQuery.Fill(_dtResult);

                    return true;
                }
            }
            catch (Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1} \r\n {2}", e.Message, e.StackTrace, cmd.CommandText));
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                // The caller's table is not disposed here and may hold a partially filled result.
                return false;
            }
            finally
            {
                Monitor.Exit(dbMonitorObject);
                // The command belongs to the caller and is not disposed; only the adapter created
                // here is.
                sdaQuery.Dispose();
            }
        }
    }
}
