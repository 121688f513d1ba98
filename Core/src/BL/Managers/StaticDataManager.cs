/*
 * Static data requests pass straight to DataManager, returning either the whole set or a single
 * entry chosen by integer key.
 */
namespace Core.BL.Managers
{
    using System.Collections.Generic;

    using Core.DAL;
    using Core.SAL;

    public static class StaticDataManager
    {
        public static List<StaticData> GetStaticData()
        {
            return DataManager.GetStaticData();
        }

        public static StaticData GetStaticDataByKey(int key)
        {
            return DataManager.GetStaticDataByKey(key);
        }
    }
}
