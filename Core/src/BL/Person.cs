/*
 * Person entity that is both stored in SQLite and serialized to XML under short attribute names.
 * Lists of related keys are written to XML but not stored in SQLite; the lists of related objects
 * are in neither and are left for callers to fill. The name and place properties build display
 * text by putting field values into the templates in Constants.
 */
#region

using System.Collections.Generic;
using System.Xml.Serialization;
using Core.BL.Contracts;
using SQLite;

#endregion

namespace Core.BL
{
    public class Person : BusinessEntityBasePK
    {
        #region Properties

        [XmlAttribute("k")]
        public int Key { get; set; }

        [XmlAttribute("f")]
        public string FirstName { get; set; }

        [XmlAttribute("l")]
        public string LastName { get; set; }

        [XmlAttribute("t")]
        public string Title { get; set; }

        [XmlAttribute("a")]
        public string Affiliation { get; set; }

        [XmlAttribute("c")]
        public string City { get; set; }

        [XmlAttribute("cn")]
        public string Country { get; set; }

        [XmlAttribute("b")]
        public string Bio { get; set; }

        [XmlAttribute("i")]
        public string ImageUrl { get; set; }

        [XmlAttribute("ty")]
        public PersonTypes PersonType { get; set; }

        /// <summary>
        /// Takes the first character of whatever Helpers.RemoveDiacritics returns for LastName, as
        /// a one-character string.
        /// </summary>
        [Ignore, XmlIgnore]
        public string LastNameInitialNormalized
        {
            get { return Helpers.RemoveDiacritics(LastName)[0].ToString(); }
        }

        /// <summary>
        /// Serialized as XML child elements, since it has no XmlAttribute and no XmlIgnore.
        /// </summary>
        [Ignore]
        public List<int> SessionKeys { get; set; }

        [Ignore, XmlIgnore]
        public List<Session> Sessions { get; set; }

        [Ignore]
        public List<int> PresentationKeys { get; set; }

        [Ignore, XmlIgnore]
        public List<Presentation> Presentations { get; set; }

        [Ignore]
        public List<int> AbstractKeys { get; set; }

        [Ignore, XmlIgnore]
        public List<Presentation> Abstracts { get; set; }

        /// <summary>
        /// An empty LastName gives "A"; otherwise the first letter, uppercased, so "smith" gives
        /// "S". Unlike LastNameInitialNormalized, diacritics are kept.
        /// </summary>
        public string Index { get { return LastName.Length == 0 ? "A" : LastName[0].ToString().ToUpper(); } }

        /// <summary>
        /// Each token in PersonNameFormat is replaced in order: Title, then FirstName, then
        /// LastName. The current template has no "#Title", so "Ana" and "Ruiz" give "Ana Ruiz". The
        /// result is then HTML-decoded.
        /// </summary>
        public string FullName
        {
            get
            {
                return
                    Helpers.HtmlDecode(
                        Constants.PersonNameFormat.Replace("#Title", Title).Replace("#FirstName", FirstName).Replace(
                            "#LastName", LastName));
            }
        }

        /// <summary>
        /// CityCountryFormat holds only "#Country", so City is dropped and the result is just the
        /// decoded country.
        /// </summary>
        public string CityCountry
        {
            get { return Helpers.HtmlDecode(Constants.CityCountryFormat.Replace("#Country", Country).Replace("#City", City)); }
        }

        public string FullNameAndCountry
        {
            // For example "Ana Ruiz, Spain".
            get { return string.Format("{0}, {1}", FullName, CityCountry); }
        }

        #endregion

        #region Constructors and Destuctors

        /// <summary>
        /// All six lists start empty rather than null, so callers can add items or count them
        /// without checking first.
        /// </summary>
        public Person()
        {
            SessionKeys = new List<int>();
            Sessions = new List<Session>();
            PresentationKeys = new List<int>();
            Presentations = new List<Presentation>();
            AbstractKeys = new List<int>();
            Abstracts = new List<Presentation>();
        }

        #endregion
    }
}
