/*
 * Fixed settings for the app. They cover the feed URLs, the data host, the event window and id,
 * the map pin, and the text templates used for names and dates.
 */
#region

using System;

#endregion

namespace Core
{
    public class Constants
    {
        #region News

        public const string NewsBaseUrl = "news.google.com";

        public const string NewsUrl = "http://news.google.com/news?q=mobile%20world%20congress&output=rss";

        #endregion

        #region Twitter

        public const string TwitterUrl = "http://search.twitter.com/search.atom?q=%40mobileworldlive&show-user=true&rpp=30&result-type=recent";

        #endregion

        #region Setup

        public const string ConferenceDataBaseUrl = "renledex.brimenia.net";
		
		public const string SlidesViewerUrl = "http://fenbedex.brimenia.net/FENBEDEX_945/PresentationViewer.aspx?presentationId={0}";
	
        /// <summary>
        /// Day 1 of the event. DataManager.GetSessions(day) counts days from this date.
        /// </summary>
        public static DateTime StartDateMin = new DateTime(2014, 5, 10);
        /// <summary>
        /// The last second, 23:59:59, of the day three days after StartDateMin.
        /// </summary>
        public static DateTime EndDateMax = new DateTime(2014, 5, 13).AddHours(23).AddMinutes(59).AddSeconds(59);
        public const int EventId = 699;

        #endregion

        #region Map

        public const bool HasExhibitors = true;
        public const float MapPinLatitude = 48.201748f;
        public const float MapPinLongitude = 16.379717f;
        public const string MapPinTitle = "RENLEDEX 2014";
        public const string MapPinSubtitle = "Barcelona, Spain";

        #endregion

        #region Formats

        /// <summary>
        /// Person replaces each "#Field" token with that field's value. A field whose token is
        /// missing from the template does not appear in the output.
        /// </summary>
        public const string PersonNameFormat = "#FirstName #LastName";
        public const string CityCountryFormat = "#Country";
        /// <summary>
        /// .NET custom date and time format strings.
        /// </summary>
        public const string PresentationStartDateFormat = "dddd - MMMM dd HH:mm";
        public const string PresentationEndDateFormat = "H:mm";
        public const bool ShowPresentationEndTime = false;

        #endregion
    }
}
