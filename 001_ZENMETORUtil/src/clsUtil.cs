using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceProcess;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Shared helpers of the POS programs: the POS ini (POS.ini beside the program), the credentials
    /// dat file (POPs.dat beside it, read with the same ini reader), the error log and conversions.
    /// </summary>
    public static class clsUtil
    {
        private static readonly object fileLock = new object();

        public static readonly Log4NetLogger L4NLogger = new Log4NetLogger();

        private static string BaseDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static string DatPath()
        {
            return Path.Combine(BaseDir, "POPs.dat");
        }

        public static string readini(string section, string key)
        {
            return readini(Path.Combine(BaseDir, "POS.ini"), section, key);
        }

        /// <summary>
        /// Section and key names are matched without regard to case, as Windows does. A missing
        /// file, section or key gives "".
        /// </summary>
        public static string readini(string path, string section, string key)
        {
            lock (fileLock)
            {
                if (!File.Exists(path)) return string.Empty;
                string current = null;
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                        current = line.Substring(1, line.Length - 2).Trim();
                    else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && KeyOf(line, key))
                        return line.Substring(line.IndexOf('=') + 1).Trim();
                }
                return string.Empty;
            }
        }

        public static void writeini(string section, string key, string value)
        {
            string path = Path.Combine(BaseDir, "POS.ini");
            lock (fileLock)
            {
                List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
                int start = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
                    if (end < 0) end = lines.Count;
                    int at = lines.FindIndex(start + 1, end - start - 1, l => KeyOf(l.Trim(), key));
                    if (at >= 0) lines[at] = key + "=" + value;
                    else lines.Insert(end, key + "=" + value);
                }
                File.WriteAllLines(path, lines);
            }
        }

        private static bool KeyOf(string line, string key)
        {
            int eq = line.IndexOf('=');
            return eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Appends a time-stamped line to LOG\ERR_yyyyMMdd.log beside the program. Logging never throws.
        /// </summary>
        public static void writeerrlog(string msg)
        {
            try
            {
                lock (fileLock)
                {
                    string dir = Path.Combine(BaseDir, "LOG");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, "ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + "\t" + msg + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The terminal's id, [POS] POSID in the ini.
        /// </summary>
        public static string getposid()
        {
            return readini("POS", "POSID");
        }

        public static int str2int32(string s)
        {
            int value;
            return int.TryParse(s?.Trim(), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value) ? value : 0;
        }

        public static float str2float(string s)
        {
            float value;
            return float.TryParse(s?.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value) ? value : 0f;
        }

        /// <summary>
        /// The rows of a table as string arrays, the form that clsDBProcess.DBSelect gives.
        /// </summary>
        public static ArrayList dr2al(DataTable dt)
        {
            ArrayList al = new ArrayList();
            foreach (DataRow row in dt.Rows)
                al.Add(row.ItemArray.Select(v => v.ToString()).ToArray());
            return al;
        }

        /// <summary>
        /// True when this device holds the store database: [DB] DBIP (before any \instance) names this
        /// machine, or is empty, which means localhost.
        /// </summary>
        public static bool IsDeviceServer()
        {
            string host = readini("DB", "DBIP").Split('\\', ',')[0].Trim();
            if (host == "" || host == "." || host == "(local)" || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return true;
            try
            {
                IPAddress[] local = Dns.GetHostAddresses(Dns.GetHostName());
                return Dns.GetHostAddresses(host).Any(ip => IPAddress.IsLoopback(ip) || local.Contains(ip));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Restarts the POPs Windows service so that it reads the new licence; a failure is logged.
        /// </summary>
        public static void RestartPOPsService()
        {
            try
            {
                using (ServiceController sc = new ServiceController("POPsService"))
                {
                    if (sc.Status != ServiceControllerStatus.Stopped)
                    {
                        sc.Stop();
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    }
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
            }
            catch (Exception e)
            {
                writeerrlog("[SERVICE]\t" + e.Message);
            }
        }
    }
}
