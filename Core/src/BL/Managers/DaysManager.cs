/*
 * Builds the list of days from a start date up to a fixed end date.
 */
using System;
using System.Collections.Generic;

namespace Core.BL.Managers
{
    public  static class DaysManager
    {
        public static List<DateTime> GetDays(DateTime? dateAfter = null)
        {
            // A null dateAfter, or one not later than StartDateMin, falls back to StartDateMin.
            DateTime start = dateAfter.HasValue && dateAfter.Value > Constants.StartDateMin ? dateAfter.Value : Constants.StartDateMin;
            DateTime end = Constants.EndDateMax;
            var days = new List<DateTime>();
            // The end is exclusive: a start of day 1 00:00 and an end of day 3 00:00 give days 1
            // and 2.
            for (int i = 0; start.AddDays(i) < end; i++)
            {
                days.Add(start.AddDays(i));
            }

            return days;
        }
    }
}
