/*
 * Value type for a start and end time. It supports display text, equality and ordering, so slots
 * can be grouped, deduplicated and sorted.
 */
using System;

namespace Core.BL
{
    public class TimeSlot : System.IComparable<TimeSlot>, System.IEquatable<TimeSlot>
    {
        public DateTime StartDate;
        public DateTime EndDate;

        public override string ToString()
        {
			// The start shows the weekday and time, for example "Monday 09:00 - 10:30".
			string startFormat = "dddd HH:mm";
			string endFormat = "HH:mm";
            return string.Format("{0} - {1}", StartDate.ToString (startFormat), EndDate.ToString (endFormat));
        }

		public override int GetHashCode ()
		{
          	// Slots that are equal give equal hashes, because the hash depends only on the two
          	// dates.
          	return  StartDate.GetHashCode () * EndDate.GetHashCode ();
		}

		public bool Equals (TimeSlot other)
		{
			return (other == null ? false : other.StartDate == StartDate && other.EndDate == EndDate);
		}

		/// <summary>
		/// Orders by start, then by end; equal slots compare 0.
		/// </summary>
		public int CompareTo (TimeSlot other)
		{
			// Null sorts before every slot.
			if (other == null)
				return 1;

			int byStart = StartDate.CompareTo (other.StartDate);
			return byStart != 0 ? byStart : EndDate.CompareTo (other.EndDate);
		}
    }
}
