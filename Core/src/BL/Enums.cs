namespace Core.BL
{
    using System;

    [Flags]
    public enum PersonTypes
    {
        Speaker = 1,
        Author = 2,
        Chairman = 4
    }

    /// <summary>
    /// Where an item is listed; the queries test these bits.
    /// </summary>
    [Flags]
    public enum SearchDestination
    {
        Program = 1,
        Posters = 2
    }

    [Flags]
    public enum CongresModules
    {
        FavoritesManager = 1
    }

    public enum EntityTypes
    {
    }
}
