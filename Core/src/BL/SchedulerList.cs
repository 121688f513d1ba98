/*
 * Groups scheduler timeslots into poster and non-poster sequences.
 */
using System.Collections.Generic;

namespace Core.BL
{
    public class SchedulerList
    {
        public IEnumerable<SchedulerTimeslot> Posters { get; set; }
        public IEnumerable<SchedulerTimeslot> NonPosters { get; set; }
    }
}
