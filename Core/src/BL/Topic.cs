namespace Core.BL
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using Core.BL.Contracts;

    using SQLite;

    /// <summary>
    /// A topic or subtopic. The key lists are read from XML but not stored; TopicPresentation and
    /// TopicSubtopic rows hold them.
    /// </summary>
    public class Topic : BusinessEntityBasePK
    {
        [XmlAttribute("k")]
        public int Key { get; set; }

        [XmlAttribute("d")]
        public string Description { get; set; }

        [XmlAttribute("o")]
        public int SortOrder { get; set; }

        [XmlAttribute("s")]
        public bool IsSubtopic { get; set; }

        [XmlElement("p")]
        [Ignore]
        public List<int> PresentationKeys { get; set; }

        [XmlElement("st")]
        [Ignore]
        public List<int> SubtopicKeys { get; set; }

        public Topic()
        {
            this.PresentationKeys = new List<int>();
            this.SubtopicKeys = new List<int>();
        }
    }

    /// <summary>
    /// Links a presentation to a topic, stored only by their two keys.
    /// </summary>
    public class TopicPresentation : BusinessEntityBasePK
    {
        public int TopicKey { get; set; }
        public int PresentationKey { get; set; }

        public TopicPresentation()
        {
        }

        public TopicPresentation(int topicKey, int presentationKey)
        {
            TopicKey = topicKey;
            PresentationKey = presentationKey;
        }
    }

    /// <summary>
    /// Links a subtopic to its topic, stored only by their two keys.
    /// </summary>
    public class TopicSubtopic : BusinessEntityBasePK
    {
        public int TopicKey { get; set; }
        public int SubtopicKey { get; set; }

        public TopicSubtopic()
        {
        }

        public TopicSubtopic(int topicKey, int subtopicKey)
        {
            TopicKey = topicKey;
            SubtopicKey = subtopicKey;
        }
    }
}
