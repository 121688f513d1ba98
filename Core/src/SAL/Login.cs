namespace Core.SAL
{
    using System.ServiceModel;

    using Core.NativeAppsService;

    public static class Login
    {
        /// <summary>
        /// The user's token from the nativeapps service at url, or null for wrong credentials.
        /// </summary>
        public static long? LogIn(string url, string username, string password)
        {
            var client = new NativeAppsServiceClient(new BasicHttpBinding(), new EndpointAddress(url));
            return client.LogIn(username, password);
        }
    }
}
