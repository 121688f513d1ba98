/*
 * Pairs a time slot with its scheduler items.
 */
using System.Collections.Generic;

namespace Core.BL
{
    public class SchedulerTimeslot
    {
        public SchedulerTimeslot(TimeSlot timeslot, IEnumerable<SchedulerItem> items)
        {
            this.Timeslot = timeslot;
            // Copies the items into a new list, so later changes to the source sequence are not
            // seen here.
            SchedulerItems = new List <SchedulerItem>(items);
        }

        public TimeSlot Timeslot { get; set; }
        public IList<SchedulerItem> SchedulerItems { get; set; }
    }
}
