// Stand-in for the maker's POPsAuthService.Models library: POPsEncryptedQuery, the body of every POST to
// the activation server: {"data": the request's JSON, encrypted with RegistrationHelpers.EncryptDecrypt}.
namespace POPsAuthService.Models
{
    public class POPsEncryptedQuery
    {
        public string data { get; set; }
    }
}
