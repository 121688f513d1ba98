/*
 * Rooms are read through DataManager and copied into new Room objects, with a blank or whitespace
 * description replaced by "TBA".
 */
using System.Collections.Generic;
using System.Linq;

using Core.BL;
using Core.DAL;
using Core.SAL;

namespace Core.BL.Managers
{
    public static class RoomManager
    {
        public static List<Room> GetRooms()
        {
            // The sort runs after that replacement, so rooms with no description sort among other
            // descriptions as "TBA".
            return 
                DataManager.GetRooms().
                    Select(
                        r => new Room()
                        {
                            ID = r.ID,
                            Key = r.Key,
                            Description = string.IsNullOrWhiteSpace(r.Description) ? "TBA" : r.Description
                        }).OrderBy(x => x.Description).ToList();
        }

        /// <summary>
        /// Same mapping for one room looked up by its key, with no sorting.
        /// </summary>
        public static Room GetRoom(int roomKey)
        {
            var room = DataManager.GetRoom(roomKey);
            return new Room()
                   {
                       ID = room.ID,
                       Key = room.Key,
                       Description = string.IsNullOrWhiteSpace(room.Description) ? "TBA" : room.Description
                   };
        }
    }
}
