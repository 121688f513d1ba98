/*
 * Session entity bound to XML and SQLite the same way as Presentation. Room and Type are integer
 * keys read from the XML, while RoomDescription, TypeDescription and Color are not read from it.
 * Chairmen arrive as key-and-order pairs, with Person objects in Chairmen, and PresentationKeys
 * pair up with Presentations in the same way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Core.BL.Contracts;
using SQLite;

namespace Core.BL
{
	public class Session : BusinessEntityBasePK
	{
		string title;

		[XmlElement("k")]
		public int Key { get; set; }

		/// <summary>
		/// Element "t" here and attribute "t" on Type don't clash, because XML serialization keeps
		/// elements and attributes apart.
		/// </summary>
		[XmlElement("t")]
		public string Title
		{
            get { return Helpers.HtmlDecode(title); }
			set { title = value; }
		}

		[XmlAttribute("st")]
        public DateTime Start { get; set; }

		[XmlAttribute("en")]
        public DateTime End { get; set; }
		
		[XmlAttribute("r")]
		public int Room { get; set; }

		[XmlAttribute("sd")]
		public SearchDestination SearchDestination { get; set; }

		[XmlAttribute("i")]
		public string Info { get; set; }
		
		[XmlIgnore]
		public string RoomDescription { get; set; }

		[XmlAttribute("t")]
		public int Type { get; set; }

		[XmlIgnore]
		public string Color { get; set; }

		[XmlIgnore]
		public string TypeDescription { get; set; }

		[XmlIgnore]
		public bool IsScheduled { get; set; }
		
		[XmlElement("pk")]
		[Ignore]
		public List<Chairmen> ChairmenKeys { get; set; }

        [XmlIgnore]
        [Ignore]
        public List<Person> Chairmen { get; set; }
		
		/// <summary>
		/// Names use FullNameAndCountry and are joined by ";" with no space, so "A" and "B" give
		/// "A;B". Only semicolons are trimmed, unlike the "; " joins in Presentation.
		/// </summary>
		[System.Obsolete("You should be able to click on each chairmen name and get redirected to the chairmen's details")]
        [XmlIgnore]
        [Ignore]
		public string ChairmenNames
		{
			get
			{
				var sb = new StringBuilder();

                if (this.Chairmen != null && this.Chairmen.Count > 0)
				{
                    foreach (Person item in this.Chairmen)
					{
						sb.AppendFormat("{0};", string.Join(" ", item.FullNameAndCountry));
					}
				}

				return sb.ToString().TrimEnd(new char[]{';'});
			}
		}

		[XmlElement("p")]
        [Ignore]
		public List<int> PresentationKeys { get; set; }

		[XmlIgnore]
        [Ignore]
		public List<Presentation> Presentations { get; set; }

        [XmlIgnore]
        [Ignore]
        public TimeSlot TimeSlot
        {
            get
            {
                return new TimeSlot() { StartDate = this.Start, EndDate = this.End };
            }
        }

        public Session()
        {
            this.ChairmenKeys = new List<Chairmen>();
            this.Chairmen = new List<Person>();

            this.PresentationKeys = new List<int>();
            this.Presentations = new List<Presentation>();
        }
	}

    /// <summary>
    /// Holds a key and an optional order for each chairman. Because this is a struct, an item read
    /// from ChairmenKeys is a copy, and changing it leaves the list entry as it was.
    /// </summary>
    public struct Chairmen
    {
        [XmlElement("k")]
        public int Key { get; set; }

        [XmlElement("o")]
        public short? Order { get; set; }
    }
}
