 using System;
using System.Xml.Serialization;
using Core.BL.Contracts;

namespace Core.BL
{    
    public class Exhibitor : BusinessEntityBasePK
    {

        [XmlAttribute("k")]
        public int Key { get; set; }

        [XmlAttribute("n")]
        public virtual string Name { get; set; }

        [XmlAttribute("ac")]
        public virtual bool IsAcknowledgment {get; set;}

        [XmlElement("h")]
        public virtual string HtmlText { get; set; }

        [XmlElement("i")]
        public virtual byte[] Image { get; set; }

        /// <summary>
        /// Returns the first letter of the name in upper case, or "1" if it does not start with a letter
        /// </summary>
        public string Index
        {
            // Only ASCII letters get their own group, so "acme" gives "A" while "3M" or "Éclair"
            // give "1".
            get { return !string.IsNullOrEmpty(Name) && IsAsciiLetter(Name[0]) ? Name[0].ToString().ToUpper() : "1"; }
        }

        private bool IsAsciiLetter(char character)
        {
            // Accepts ASCII letters of either case.
            return (character >= 'A' && character <= 'Z') || (character >= 'a' && character <= 'z');
        }

    }
}
