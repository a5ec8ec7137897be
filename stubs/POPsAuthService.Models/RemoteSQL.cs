// Stand-in for the maker's POPsAuthService.Models library: RemoteSQL, the result that
// ZENMETOR.Util.clsDBProcess.ExecuteSqlCommand hands back (a table, the rows affected, or an error).
using System.Data;

namespace POPsAuthService.Models
{
    public class RemoteSQL
    {
        public DataTable dtResult { get; set; }
        public int RowsEffected { get; set; }
        public string Error { get; set; }
    }
}
