namespace Core.SAL
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using Core.NativeAppsService;

    public static class Scheduler
    {
        /// <summary>
        /// The user's scheduled items from the nativeapps service at url; null when it sends none.
        /// </summary>
        public static List<SchedulerItem> GetScheduler(string url, string username, string password)
        {
            var client = new NativeAppsServiceClient(new BasicHttpBinding(), new EndpointAddress(url));
            var items = client.GetScheduler(username, password);
            return items == null ? null : new List<SchedulerItem>(items);
        }
    }
}
