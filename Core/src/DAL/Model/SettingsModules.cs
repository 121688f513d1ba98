namespace Core.DAL.Model
{
    using System;

    /// <summary>
    /// The app's modules, named by the event property "modules".
    /// </summary>
    [Flags]
    public enum SettingsModules
    {
        FavoritesManager = 1
    }
}
