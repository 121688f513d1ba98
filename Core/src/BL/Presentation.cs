/*
 * Presentation entity read from compact XML with one- and two-letter names and stored through
 * SQLite. [Ignore] keeps a member out of the table and [XmlIgnore] keeps it out of the XML.
 * PresenterKeys and AuthorKeys come from the XML, while Presenters and Authors hold Person
 * objects, whose names and affiliations the string properties join for display. The constructor
 * starts all four lists empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Core.BL.Contracts;

using SQLite;

namespace Core.BL
{
	public class Presentation : BusinessEntityBasePK
	{
		#region Serialized

		/// <summary>
		/// Structured data for XML serialisation.
		/// </summary>
		[XmlAttribute("k")]
		public int Key { get; set; }

		string title;
		[XmlAttribute("t")]
		public string Title
		{
            // The raw text is stored as set, and every read passes it through Helpers.HtmlDecode.
            get { return Helpers.HtmlDecode(title); }
			set { title = value; }
		}

        [XmlAttribute("s")]
        public DateTime Start { get; set; }
        
		[XmlAttribute("e")]
        public DateTime End { get; set; }

		[XmlAttribute("p")]
		public string PosterBoardNumber { get; set; }

		[XmlElement("a")]
		public string Abstract { get; set; }

		/// <summary>
		/// Read from the XML but not stored as a column.
		/// </summary>
		[XmlElement("ma")]
		[Ignore]
		public string MainAuthor { get; set; }

		[XmlAttribute("sd")]
		public SearchDestination SearchDestination { get; set; }

        [XmlAttribute("ty")]
        public int StandardType { get; set; }


		#endregion

		#region Unserialized

		[XmlIgnore]
		public bool IsScheduled { get; set; }

		[XmlIgnore]
		public string Room { get; set; }

		[XmlIgnore]
		public string Session { get; set; }

		[XmlIgnore]
		public string Topic { get; set; }

		

		[XmlElement("pk")]
		[Ignore]
		public List<int> PresenterKeys { get; set; }

		[Ignore, XmlIgnore]
		public List<Person> Presenters { get; set; }
		
		/// <summary>
		/// Each name is followed by "; " and the trailing separator is trimmed, so presenters "A"
		/// and "B" give "A; B" and no presenters give "". TrimEnd also strips any ';' or space that
		/// ends the last name itself.
		/// </summary>
		[System.Obsolete("You should be able to click on each chairmen name and get redirected to the chairmen's details")]
		[XmlIgnore, Ignore]
		public string PresenterNames
		{
			get
			{
				var sb = new StringBuilder();

				if (Presenters != null && Presenters.Count > 0)
				{
					foreach (Person item in Presenters)
					{
						sb.AppendFormat("{0}; ", string.Join(" ", item.FullName));
					}
				}

				return sb.ToString().TrimEnd(new char[] { ';', ' ' });
			}
		}

		[XmlIgnore, Ignore]
		public string PresenterAffiliations
		{
			get
			{
				var sb = new StringBuilder();

				if (Presenters != null && Presenters.Count > 0)
				{
					foreach (Person item in Presenters)
					{
						// Blank affiliations are skipped, so no empty segments appear.
						if (!string.IsNullOrWhiteSpace(item.Affiliation))
							sb.AppendFormat("{0}; ", string.Join(" ", item.Affiliation));
					}
				}

				return sb.ToString().TrimEnd(new char[] { ';', ' ' });
			}
		}

		[XmlIgnore, Ignore]
		[System.Obsolete("You should be able to click on each chairmen name and get redirected to the chairmen's details")]
		public string AuthorsNames
		{
			get
			{
				var sb = new StringBuilder();

				if (Authors != null && Authors.Count > 0)
				{
					foreach (Person item in Authors)
					{
						sb.AppendFormat("{0}; ", string.Join(" ", item.FullName));
					}
				}

				return sb.ToString().TrimEnd(new char[] { ';', ' ' });
			}
		}

		/// <summary>
		/// Unlike PresenterAffiliations, blank affiliations are not skipped: "X", "" and "Y" give
		/// "X; ; Y".
		/// </summary>
		[XmlIgnore, Ignore]
		public string AuthorAffiliations
		{
			get
			{
				var sb = new StringBuilder();

				if (Authors != null && Authors.Count > 0)
				{
					foreach (Person item in Authors)
					{
						sb.AppendFormat("{0}; ", string.Join(" ", item.Affiliation));
					}
				}

				return sb.ToString().TrimEnd(new char[] { ';', ' ' });
			}
		}

		[Ignore, XmlElement("ak")]
		public List<int> AuthorKeys { get; set; }

		[Ignore, XmlIgnore]
		public List<Person> Authors { get; set; }

        /// <summary>
        /// A new TimeSlot is built from Start and End on every read.
        /// </summary>
        [Ignore, XmlIgnore]
        public TimeSlot TimeSlot
        {
            get
            {
                return new TimeSlot() { StartDate = this.Start, EndDate = this.End };
            }
        }

		/// <summary>
		/// Stays null when the XML has no "o" element.
		/// </summary>
		[XmlElement("o")]
		public short? Order { get; set; }

        /// <summary>
        /// Taken as given from the XML, separately from AuthorsNames, which is computed from
        /// Authors.
        /// </summary>
        [XmlElement("ac")]
        public string AuthorsConcatenated { get; set; }

        [XmlElement("aac")]
        public string AuthorsAffiliationConcatenated { get; set; }
        #endregion

		/// <summary>
		/// The lists start empty, so the joined-name getters return "" rather than depending on
		/// their null checks, unless a setter later assigns null.
		/// </summary>
		public Presentation()
		{
			this.PresenterKeys = new List<int>();
			this.Presenters = new List<Person>();

			this.AuthorKeys = new List<int>();
			this.Authors = new List<Person>();
		}
	}
}
