/*
 * A room has an int key and a description, is stored under an auto-increment ID, and is written to
 * XML as attributes k and d.
 */
namespace Core.BL
{
    using System.Xml.Serialization;

    using Core.BL.Contracts;

    public class Room : BusinessEntityBasePK
    {
        [XmlAttribute("k")]
        public int Key { get; set; }

        [XmlAttribute("d")]
        public string Description { get; set; }


    }
}
