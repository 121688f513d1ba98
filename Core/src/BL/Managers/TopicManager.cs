/*
 * Topics, subtopics and presentations are read through DataManager. Each topic's presentation and
 * subtopic key lists are also flattened into link rows that pair the topic key with every linked
 * key.
 */
namespace Core.BL.Managers
{
    using System.Collections.Generic;
    using System.Linq;

    using Core.DAL;

    public static class TopicManager
    {
        /// <summary>
        /// This builds one row per topic-presentation pair. A topic with key 3 and presentation
        /// keys [4, 7] yields (3, 4) and (3, 7), and a topic with an empty list adds nothing.
        /// </summary>
        internal static List<TopicPresentation> GenerateKeysAndPresentations(IList<Topic> topics)
        {
            var list = new List<TopicPresentation>();
            foreach (var topic in topics)
            {
                foreach (var key in topic.PresentationKeys)
                {
                    list.Add(new TopicPresentation(topic.Key, key));
                }
            }

            return list;
        }

        /// <summary>
        /// The same flattening applies to subtopic keys, and a key repeated in a list gives a
        /// repeated row.
        /// </summary>
        internal static List<TopicSubtopic> GenerateKeysAndSubtopics(IList<Topic> topics)
        {
            var list = new List<TopicSubtopic>();
            foreach (var topic in topics)
            {
                foreach (var key in topic.SubtopicKeys)
                {
                    list.Add(new TopicSubtopic(topic.Key, key));
                }
            }

            return list;
        }

        public static List<Topic> GetTopics()
        {
            return DataManager.GetTopics();
        }

        public static List<Presentation> GetPresentationsByTopic(int topicKey)
        {
            // Padding to five characters makes numeric board numbers sort as numbers, so "9" sorts
            // before "10". A longer value is not cut, and no number sorts first.
            return DataManager.GetPresentationsByTopicKey(topicKey).OrderBy(p => (p.PosterBoardNumber ?? string.Empty).PadLeft(5, '0')).ToList();
        }

        public static Topic GetTopicByKey(int key)
        {
            return DataManager.GetTopicByKey(key);
        }

        /// <summary>
        /// The subtopics of the given topic come back as Topic objects.
        /// </summary>
        public static List<Topic> GetSubtopics(int topicKey)
        {
            return DataManager.GetSubtopicsByTopicKey(topicKey);
        }
    }
}
