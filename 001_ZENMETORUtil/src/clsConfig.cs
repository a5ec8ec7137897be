using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZENMETOR.Util
{
    /// <summary>
    /// The store's code tables, read once from the store database through clsDBProcess. A code
    /// such as "CP100" is the BAS_D row with BASH_CODE 'CP' and BASD_CODE '100': its value is
    /// BASD_NAME, its fields FILED1..FILED15. Messages are the BAS_D rows of BASH_CODE 'MSG', with
    /// the text of each language of F_ENV_SET (ENG, KOR, ... ARA) in FILED1..FILED12.
    /// </summary>
    public static class clsConfig
    {
        public enum AppType
        {
            RetailPOS,
            POPsCloud
        }

        private static readonly string[] languages = { "ENG", "KOR", "JAP", "CHI", "CHT", "GER", "SPA", "POR", "VIE", "FRE", "RUS", "ARA" };
        private static DataTable codes;

        /// <summary>
        /// [POS] APPTYPE in the ini; RetailPOS when it is not set.
        /// </summary>
        public static AppType appType
        {
            get
            {
                AppType type;
                return Enum.TryParse(clsUtil.readini("POS", "APPTYPE"), true, out type) ? type : AppType.RetailPOS;
            }
        }

        /// <summary>
        /// Throws while the code tables can't be read, so that callers can fall back to their own text.
        /// </summary>
        private static DataTable Codes
        {
            get
            {
                if (codes == null)
                {
                    clsDBProcess.init();
                    DataTable dt = new DataTable();
                    if (clsDBProcess.DBSelect("SELECT * FROM BAS_D ORDER BY BASH_CODE, BASD_CODE", dt, false) != 0)
                        throw new InvalidOperationException("The code table BAS_D can not be read.");
                    codes = dt;
                }
                return codes;
            }
        }

        private static IEnumerable<DataRow> Rows(string bashCode)
        {
            return Codes.Rows.Cast<DataRow>().Where(r => string.Equals(r["BASH_CODE"].ToString().Trim(), bashCode, StringComparison.OrdinalIgnoreCase));
        }

        private static DataRow Find(string bashCode, string basdCode)
        {
            return Rows(bashCode).FirstOrDefault(r => string.Equals(r["BASD_CODE"].ToString().Trim(), basdCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// "CP100" is split into the letters "CP" and the rest "100".
        /// </summary>
        private static DataRow Find(string code)
        {
            int i = 0;
            while (i < code.Length && !char.IsDigit(code[i])) i++;
            return Find(code.Substring(0, i), code.Substring(i));
        }

        /// <summary>
        /// The text of message id in [LOCALE] LANG, or its English text where that language has none;
        /// "" for an unknown id.
        /// </summary>
        public static string getmsg(string id)
        {
            DataRow row = Find("MSG", id);
            if (row == null) return string.Empty;
            int lang = Array.IndexOf(languages, clsUtil.readini("LOCALE", "LANG").ToUpper());
            string text = row["FILED" + (Math.Max(lang, 0) + 1)].ToString();
            return text != "" ? text : row["FILED1"].ToString();
        }

        public static string codeval(string code)
        {
            DataRow row = Find(code);
            return row == null ? string.Empty : row["BASD_NAME"].ToString();
        }

        public static string codevals(string code, int field)
        {
            DataRow row = Find(code);
            return row == null ? string.Empty : row["FILED" + field].ToString();
        }

        /// <summary>
        /// The codes of a header as string[] { BASD_CODE, BASD_NAME }.
        /// </summary>
        public static ArrayList getPairvals(string bashCode)
        {
            return new ArrayList(Rows(bashCode).Select(r => new string[] { r["BASD_CODE"].ToString().Trim(), r["BASD_NAME"].ToString() }).ToArray());
        }

        /// <summary>
        /// The display format of a grid format id (GridFormatID), kept as code "FM" + id.
        /// </summary>
        public static void getformat(string id, ref string format)
        {
            format = codevals("FM" + id, 1);
        }
    }
}
