// Stand-in for the maker's licence server: never grants a licence.
namespace Obremex.Framework.WebServiceCaller
{
    public class User
    {
        public static readonly User Instance = new User();

        public bool UpdateLicenseCode(string productCode, string token)
        {
            return false;
        }

        public string Logout(string token)
        {
            return "未登录";
        }
    }
}
