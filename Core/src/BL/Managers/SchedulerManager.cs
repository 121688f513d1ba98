/*
 * A user's schedule is fetched from the service, first from the production address and then from
 * the test address if that call throws. The service items are then copied into business-layer
 * SchedulerItem objects. A separate grouping step splits items into poster and non-poster sets,
 * each grouped by TimeSlot in key order with items sorted by Description. Null comes back when
 * both fetches throw or when grouping is given no list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Core.NativeAppsService;
using Core.SAL;
using Core.BL;

namespace Core.BL.Managers
{
    public static class SchedulerManager
    {
        public static List<SchedulerItem> GetScheduler(string username, string password)
        {
            var urls = UpdateManager.GetUrl("nativeapps");
            var urlProduction = urls.FirstOrDefault(a => a.Item1 == "0").Item2;
            var urlTest = urls.FirstOrDefault(a => a.Item1 == "1").Item2;
            // This is the service proxy's SchedulerItem type; the method returns the Core.BL type
            // of the same name.
            List<global::Core.NativeAppsService.SchedulerItem> schedulerItem;
            try
            {
                schedulerItem = Scheduler.GetScheduler(urlProduction, username, password);
            }
            catch (Exception)
            {
                try
                {
                    schedulerItem = Scheduler.GetScheduler(urlTest, username, password);
                }
                catch
                {
                    // Both addresses failed, and the caller gets null rather than an empty list.
                    return null;
                }
            }

            // This stays empty when the service returns null, so a successful call with no data
            // yields an empty list, not null.
            var listOfItem = new List<SchedulerItem>();

            if (schedulerItem != null)
            {
                listOfItem = (from s in schedulerItem
                              select new SchedulerItem
                              {
                                  // Fields are copied one by one between the two SchedulerItem
                                  // types.
                                  Id = s.Id,
                                  Description = s.Description,
                                  ParentDescription = s.ParentDescription,
                                  StartDate = s.StartDate,
                                  EndDate = s.EndDate,
                                  Type = s.Type,
                                  StandardType = s.StandardType
                              }).ToList();
            }

            return listOfItem;
        }

        public static SchedulerList GroupSchedulerItemsByTimeslot(IList<Core.BL.SchedulerItem> items)
        {
            
            if (items != null)
            {
                var schedulerlist = new SchedulerList();

                // Items with StandardType 1 or 32 go to Posters; the complementary filter below
                // sends every other item to NonPosters, so each item lands in exactly one group.
                var postersSchedulerItems = items.Where(p => p.StandardType == 1 || p.StandardType == 32);
                // Grouping by TimeSlot and ordering by the group key gives one bucket per distinct
                // slot in ascending slot order, however the input was ordered.
                var orderedPostersTimeslot = from presentation in postersSchedulerItems
                                           group presentation by presentation.TimeSlot into timeslot
                                           orderby timeslot.Key
                                           select timeslot;
                // This query is not materialized here, so it runs when Posters is enumerated and
                // reads the items list at that time.
                schedulerlist.Posters =
                    from timeslot in orderedPostersTimeslot
                    select new SchedulerTimeslot(timeslot.Key, from schedulerItem in timeslot orderby schedulerItem.Description select schedulerItem);


                var nonPostersSchedulerItems =
                    items.Where(
                        p => p.StandardType != 1 && p.StandardType != 32);
                var orderedNonPostersTimeslot = from presentation in nonPostersSchedulerItems
                                             group presentation by presentation.TimeSlot into timeslot
                                             orderby timeslot.Key
                                             select timeslot;
                schedulerlist.NonPosters =
                    from timeslot in orderedNonPostersTimeslot
                    select new SchedulerTimeslot(timeslot.Key, from schedulerItem in timeslot orderby schedulerItem.Description select schedulerItem);
                return schedulerlist;
            }

            // Null input gives null, not an empty SchedulerList.
            return null;
        }
    }
}
