using System;
using System.IO;
using log4net;
using log4net.Config;

namespace ZENMETOR.Util
{
    /// <summary>
    /// The program's log on log4net. Where it goes is set by log4net.config beside the program;
    /// without that file log4net writes nothing.
    /// </summary>
    public class Log4NetLogger
    {
        public enum LogType
        {
            Error
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(Log4NetLogger));

        static Log4NetLogger()
        {
            FileInfo config = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config"));
            if (config.Exists) XmlConfigurator.ConfigureAndWatch(config);
        }

        public void AppendLog(string msg, LogType type, Exception e)
        {
            if (type == LogType.Error) log.Error(msg, e);
        }
    }
}
