namespace Core.BL
{
    /// <summary>
    /// A row of an alphabetical list: a section heading or an item.
    /// </summary>
    public interface IRow
    {
    }
}
