namespace Core.BL.Contracts
{
    /// <summary>
    /// An entity that SoltetorDatabase stores and finds by its ID.
    /// </summary>
    public interface IBusinessEntity
    {
        int ID { get; set; }
    }
}
