/*
 * Groups sessions under one time slot, and the constructor copies the given sequence into a new
 * list, so later changes to that source don't show up here.
 */
using System.Collections.Generic;

namespace Core.BL
{
    public class SessionTimeslot
    {
        public SessionTimeslot(TimeSlot timeslot, IEnumerable<Session> sessions)
        {
            Timeslot = timeslot;
            Sessions = new List<Session>(sessions);
        }
        public TimeSlot Timeslot { get; set; }
        public IList<Session> Sessions { get; set; }
    }
}
