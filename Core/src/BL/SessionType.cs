/*
 * Session category record with a title, numeric type codes, a display colour and a search
 * destination, stored and serialized to XML under short attribute names.
 */
#region

using System.Xml.Serialization;
using Core.BL.Contracts;

#endregion

namespace Core.BL
{
    public class SessionType : BusinessEntityBasePK
    {
        #region Properties

        [XmlAttribute("t")]
        public string Title { get; set; }

        [XmlAttribute("ty")]
        public int Type { get; set; }

        [XmlAttribute("c")]
        public string Color { get; set; }

        [XmlAttribute("st")]
        public int StandardType { get; set; }

        [XmlAttribute("sd")]
        public SearchDestination SearchDestination { get; set; }

        #endregion
    }
}
