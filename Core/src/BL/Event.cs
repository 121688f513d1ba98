/*
 * Describes one event as an object tree that XmlSerializer reads and writes. Id and Code are
 * attributes, and the dates and modules are child elements. Nine lists hold the event's persons,
 * sessions, exhibitors, presentations, session types, rooms, topics, properties and static data,
 * each under a short XML name.
 */
namespace Core.BL
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class Event
    {
        /// <summary>
        /// Every list starts empty, so an Event built in code can be saved like one read from XML.
        /// </summary>
        public Event()
        {
            this.Persons = new List<Person>();
            this.Sessions = new List<Session>();
            this.Exhibitors = new List<Exhibitor>();
            this.SessionTypes = new List<SessionType>();
            this.Presentations = new List<Presentation>();
            this.Rooms = new List<Room>();
            this.Topics = new List<Topic>();
            this.EventProperties = new List<EventProperties>();
            this.StaticInformation = new List<StaticData>();
        }

        [XmlAttribute("i")]
        public int Id { get; set; }

        [XmlAttribute("c")]
        public string Code { get; set; }

        [XmlElement("s")]
        public DateTime StartDate { get; set; }

        [XmlElement("e")]
        public DateTime EndDate { get; set; }

        [XmlElement("m")]
        public CongresModules Modules { get; set; }

        /// <summary>
        /// XmlElement on a list writes each item as a repeated sibling element with this name and
        /// no wrapping element. The same holds for every list below.
        /// </summary>
        [XmlElement("p")]
        public List<Person> Persons { get; set; }

        [XmlElement("se")]
        public List<Session> Sessions { get; set; }

        [XmlElement("ex")]
        public List<Exhibitor> Exhibitors { get; set; }

        [XmlElement("pr")]
        public List<Presentation> Presentations { get; set; }

        [XmlElement("st")]
        public List<SessionType> SessionTypes { get; set; }

        [XmlElement("r")]
        public List<Room> Rooms { get; set; }

        [XmlElement("t")]
        public List<Topic> Topics { get; set; }

        [XmlElement("ep")]
        public List<EventProperties> EventProperties { get; set; }

        [XmlElement("gi")]   
        public List<StaticData> StaticInformation { get; set; }
    }
}
