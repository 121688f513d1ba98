namespace Core.BL
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Text;

    public static class Helpers
    {
        /// <summary>
        /// Turns HTML entities such as "&amp;amp;" into their characters; null stays null.
        /// </summary>
        public static string HtmlDecode(string text)
        {
            return WebUtility.HtmlDecode(text);
        }

        /// <summary>
        /// Drops accents and other combining marks, so "Éclair" gives "Eclair".
        /// </summary>
        public static string RemoveDiacritics(string text)
        {
            var letters = text.Normalize(NormalizationForm.FormD)
                              .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(letters.ToArray()).Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// The start in PresentationStartDateFormat, followed by the end in PresentationEndDateFormat
        /// when ShowPresentationEndTime is set.
        /// </summary>
        public static string GetFormattedTime(DateTime start, DateTime end)
        {
            var text = start.ToString(Constants.PresentationStartDateFormat);
            if (Constants.ShowPresentationEndTime)
                text = string.Format("{0} - {1}", text, end.ToString(Constants.PresentationEndDateFormat));

            return text;
        }
    }
}
