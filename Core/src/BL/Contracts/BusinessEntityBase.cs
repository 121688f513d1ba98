/*
 * Two entity bases give each entity an int ID that XML serialization skips.
 */
namespace Core.BL.Contracts
{
    using System.Xml.Serialization;

	using SQLite;

	public abstract class BusinessEntityBase : IBusinessEntity
	{
        /// <summary>
        /// SQLite ignores this ID too, so it is never stored.
        /// </summary>
        [XmlIgnore]
        [Ignore]
	    public int ID { get; set; }
	}

	public abstract class BusinessEntityBasePK : IBusinessEntity
	{
        /// <summary>
        /// SQLite assigns this key on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [XmlIgnore]
	    public int ID { get; set; }
	}
}
