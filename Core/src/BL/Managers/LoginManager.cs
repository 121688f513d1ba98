/*
 * Login is tried against the production service address first and, if that call throws, against
 * the test address; null means both attempts failed.
 */
using System.Linq;

using Core.BL;
using Core.SAL;
using Core.DAL;

namespace Core.BL.Managers
{
    public static class LoginManager
    {
        public static long? Login(string username, string password)
        {
            // The entry whose Item1 is "0" is tried first, and the one keyed "1" is the fallback.
            var urls = UpdateManager.GetUrl("nativeapps");
            var urlProduction = urls.FirstOrDefault(a => a.Item1 == "0").Item2;
            var urlTest = urls.FirstOrDefault(a => a.Item1 == "1").Item2;

            try
            {
                return Core.SAL.Login.LogIn(urlProduction, username, password);
            }
            catch
            {
                try
                {
                    return Core.SAL.Login.LogIn(urlTest, username, password);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
