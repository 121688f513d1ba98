/*
 * Extends the service scheduler item with a TimeSlot built from its dates.
 */
using System;

namespace Core.BL
{
    using System;
    using System.Xml.Serialization;

    public class SchedulerItem : NativeAppsService.SchedulerItem
    {
        #region BL.Version

        public TimeSlot TimeSlot
        {
            // Throws InvalidOperationException if either date is null.
            get { return new TimeSlot() { StartDate = this.StartDate.Value, EndDate = this.EndDate.Value }; }
        }

        #endregion
    }
}
