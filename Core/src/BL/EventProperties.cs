/*
 * A name/value pair stored in SQLite under an auto-increment ID and written to XML as attributes n
 * and v.
 */
namespace Core.BL
{
    using System.Xml.Serialization;

    using Core.BL.Contracts;

    public class EventProperties : BusinessEntityBasePK
    {
        [XmlAttribute("n")]
        public string PropertyName { get; set; }

        [XmlAttribute("v")]
        public string PropertyValue { get; set; }
    }
}
