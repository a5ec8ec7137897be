// Stand-in for the maker's RegistrationHelpers library: Util, the activation server's address and the
// date text that the licence record and the server's replies use.
using System;
using System.Configuration;
using System.Globalization;

namespace RegistrationHelpers
{
    public static class Util
    {
        /// <summary>
        /// Base address of the activation server, ending in "/"; its host is the one pinged before a
        /// check. From the host program's appSettings key SERVICE_URL, else this machine.
        /// </summary>
        public static string SERVICE_URL { get; set; } = ConfigurationManager.AppSettings["SERVICE_URL"] ?? "http://127.0.0.1:5080/";

        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static string DateTimeToString(DateTime date) => date.ToString(DateFormat, CultureInfo.InvariantCulture);

        public static DateTime StringToDateTime(string date) => DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture);
    }
}
