// Stand-in for the maker's RegistrationHelpers library: UpdateLog, the payload of REST_Helper.UpdateVersion
// (which nothing calls); no member of it is used.
namespace RegistrationHelpers.Models
{
    public class UpdateLog
    {
    }
}
