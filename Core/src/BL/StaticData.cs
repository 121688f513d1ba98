namespace Core.BL
{
    using System.Xml.Serialization;

    using Core.BL.Contracts;

    /// <summary>
    /// A static information item of the event, read from "gi" elements.
    /// </summary>
    public class StaticData : BusinessEntityBasePK
    {
        [XmlAttribute("k")]
        public int Key { get; set; }
    }
}
