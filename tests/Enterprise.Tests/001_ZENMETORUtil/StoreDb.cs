using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests.ZENMETORUtil
{
    [CollectionDefinition("ZENMETOR.Util")]
    public class UtilCollection : ICollectionFixture<StoreDb> { }

    /// <summary>
    /// One SQL Server stand-in for the whole collection, and the POS.ini and POPs.dat beside the tests that point
    /// the library at it: the tests that share these files and clsDBProcess's static connection run in this one
    /// collection, one after another. The dat values are the installer's encrypted "POPS", "pos" and "pos1234"
    /// (as in examples/PosControls/POPs.dat).
    /// </summary>
    public sealed class StoreDb : IDisposable
    {
        public readonly SqlServerFixture Sql = new SqlServerFixture();
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public const string DatabaseCipher = "ApGcafwHAS0U7ZGjQi9nGDVR55HwI0esGks0ifsPrUU=";

        public StoreDb()
        {
            Reset();
        }

        /// <summary>Writes both files afresh and points clsDBProcess back at the live database.</summary>
        public void Reset()
        {
            File.WriteAllText(Path.Combine(Dir, "POS.ini"), "[LOCALE]\r\nLANG=ENG\r\n[DB]\r\nDBIP=" + Sql.DataSource + "\r\nINSTANCE=\r\n");
            File.WriteAllText(Path.Combine(Dir, "POPs.dat"), "[POPs]\r\nDatabase=" + DatabaseCipher +
                "\r\nloginid=jamYcw+6fIxea7w2oJZ2J7ZuMx/E+nZ9cbM/WcVYreo=\r\nloginpassword=jg2I77ppJM8mb3jHvYWg8vrgK617RLF5JJ6ZtQDqUDY=\r\n");
            ZENMETOR.Util.clsDBProcess.ChangeDB();
        }

        public void Dispose() => Sql.Dispose();

        // Protected handlers and designer fields, as a click or key would reach them.
        public static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }
}
