namespace Core.SAL
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    using Core.BL;

    /// <summary>
    /// Downloads and reads the event's XML feed.
    /// </summary>
    public class SoltetorSiteParser
    {
        static readonly HttpClient client = new HttpClient();

        public Event ConferenceData { get; private set; }

        public List<Exhibitor> Exhibitors { get; private set; }

        /// <summary>
        /// Null for a document that XmlSerializer can't read.
        /// </summary>
        public static Event DeserializeConference(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                try
                {
                    return (Event)new XmlSerializer(typeof(Event)).Deserialize(reader);
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The exhibitors feed is an Event document that holds only "ex" elements.
        /// </summary>
        public static List<Exhibitor> DeserializeExhibitors(string xml)
        {
            return DeserializeConference(xml)?.Exhibitors;
        }

        public void GetConference(string url, Action callback, bool synchronous)
        {
            Download(url, xml => ConferenceData = DeserializeConference(xml), callback, synchronous);
        }

        public void GetExhibitors(string url, Action callback, bool synchronous)
        {
            Download(url, xml => Exhibitors = DeserializeExhibitors(xml), callback, synchronous);
        }

        /// <summary>
        /// When synchronous, a failed download throws to the caller before the callback runs, and a
        /// document that can't be read leaves the result null; otherwise the work runs in the
        /// background.
        /// </summary>
        static void Download(string url, Action<string> read, Action callback, bool synchronous)
        {
            Action work = () =>
            {
                read(client.GetStringAsync(url).GetAwaiter().GetResult());
                callback();
            };

            if (synchronous)
                work();
            else
                Task.Run(work);
        }
    }
}
