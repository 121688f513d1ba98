using System;

namespace Core.BL
{
    public class TimeSlot : System.IComparable<TimeSlot>, System.IEquatable<TimeSlot>
    {
        public DateTime StartDate;
        public DateTime EndDate;

        public override string ToString()
        {
			// Uses the current culture's day names, e.g. "Monday 09:00 - 10:30". The end shows
			// only the time, so a slot crossing midnight hides its end day.
			string startFormat = "dddd HH:mm";
			string endFormat = "HH:mm";
            return string.Format("{0} - {1}", StartDate.ToString (startFormat), EndDate.ToString (endFormat));
        }

		public int GetHashCode (TimeSlot timeslot)
		{
          	return  timeslot.StartDate.GetHashCode () * timeslot.EndDate.GetHashCode ();
		}

		public bool Equals (TimeSlot other)
		{
			return (other == null ? false : other.StartDate == StartDate && other.EndDate == EndDate);
		}

		/// <summary>
		/// Compares calendar dates only, never times of day, and never returns 0. For example, two
		/// slots with the same start day and the same end day each report 1 against the other.
		/// </summary>
		public int CompareTo (TimeSlot other)
		{
			if (other == null)
				return 1;

			// if same day is greater
			if (StartDate.Date == other.StartDate.Date) {
				if (EndDate.Date == other.EndDate.Date)
					return 1;	
				if (EndDate.Date < other.EndDate.Date)
					return -1;
				return 1;	
			}

			//different day
			// if after the other day, is greater
			if (StartDate.Date < other.EndDate.Date)
				return -1;
			return 1;
		}
    }
}
