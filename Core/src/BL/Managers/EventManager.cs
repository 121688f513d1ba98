/*
 * Event property requests go straight to DataManager with no filtering or mapping.
 */
namespace Core.BL.Managers
{
    using System.Collections.Generic;

    using Core.DAL;
    using Core.SAL;

    public static class EventManager
    {
        public static List<EventProperties> GetEventProperties()
        {
            return DataManager.GetEventProperties();
        }
    }
}
