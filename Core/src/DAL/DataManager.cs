/*
 * Static pass-through over SoltetorDatabase, which holds all of the stored state. Almost every
 * method forwards its arguments unchanged. Only the filtered GetSessions overload and GetNews()
 * add logic of their own. Whole tables are replaced with the paired Delete* and Save* methods for
 * each entity.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Core.DL;

#endregion

namespace Core.DAL
{
    /// <summary>
    /// Thin static layer over SoltetorDatabase. Each Delete* method clears the whole table named by
    /// its type. Link tables such as SessionPerson, SessionPresentation, PresentationAuthor and
    /// TopicSubtopic have their own Save and Delete methods, which must be called alongside the
    /// main ones when the programme is replaced.
    /// </summary>
    public static class DataManager
    {
        #region Sessions

        /// <summary>
        /// A call with no arguments binds here and not to the optional-parameter overload below. C#
        /// prefers the candidate that needs no omitted defaults.
        /// </summary>
        public static IEnumerable<Session> GetSessions()
        {
            return SoltetorDatabase.GetItems<Session>();
        }

        public static Session GetSessionWithKey(int key)
        {
            // Both flags passed to SoltetorDatabase are always true.
            return SoltetorDatabase.GetSessionWithKey(key, true, true);
        }

        public static int SaveSession(Session item)
        {
            return SoltetorDatabase.SaveItem(item);
        }

        public static void SaveSessions(IEnumerable<Session> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        /// <summary>
        /// The link tables are written separately from the Session rows themselves.
        /// </summary>
        public static void SaveSessionPersons (IEnumerable<SessionPerson> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static void SaveSessionPresentations(IEnumerable<SessionPresentation> items)
        {
            SoltetorDatabase.SaveItems (items);
        }

        /// <summary>
        /// Removes a single row by id, unlike the table-clearing Delete* methods.
        /// </summary>
        public static int DeleteSession(int id)
        {
            return SoltetorDatabase.DeleteItem<Session>(id);
        }

        public static void DeleteSessions()
        {
            SoltetorDatabase.ClearTable<Session>();
        }

		public static void DeleteSessionPersons()
		{
			SoltetorDatabase.ClearTable<SessionPerson>();
		}

		public static void DeleteSessionPresentations()
		{
			SoltetorDatabase.ClearTable<SessionPresentation>();
		}

        public static void DeleteSessionTypes()
        {
            SoltetorDatabase.ClearTable<SessionType>();
        }

        public static void SaveSessionTypes(IEnumerable<SessionType> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

		/// <summary>
		/// TopicPresentation is another link table. Clear it together with Topic when topics are
		/// reloaded.
		/// </summary>
		public static void DeleteTopicPresentations()
		{
			SoltetorDatabase.ClearTable<TopicPresentation>();
		}
			
		public static void DeleteTopicSubtopic()
		{
			SoltetorDatabase.ClearTable<TopicSubtopic>();
		}


		/// <summary>
		/// Topic link rows are saved separately from the Topic entities.
		/// </summary>
		public static void SaveTopicPresentations (IEnumerable<TopicPresentation> items)
		{
			SoltetorDatabase.SaveItems(items);
		}

		public static void SaveTopicSubtopic (IEnumerable<TopicSubtopic> items)
		{
			SoltetorDatabase.SaveItems (items);
		}
		public static void DeleteTopics()
		{
			SoltetorDatabase.ClearTable<Topic>();
		}

		public static void SaveTopics(IEnumerable<Topic> items)
		{
			SoltetorDatabase.SaveItems(items);
		}

        #endregion


        #region Day's Sessions

        /// <summary>
        /// Only the first filter that has a value is used, in the order day, hall, date. If all
        /// three are null the method returns null, not an empty sequence. Day is 1-based: day 1
        /// covers StartDateMin to StartDateMin plus 24 hours, and day 2 starts one day later. Day 0
        /// gives the day before the event. For a date, the window runs from the given time to the
        /// next midnight, so 14:30 covers 14:30 to 00:00. Whether the bounds are inclusive depends
        /// on GetSessionsByStartDate.
        /// </summary>
        public static IEnumerable<Session> GetSessions(int? day = null, int? hall = null, DateTime? date = null)
        {
            if (day.HasValue)
            {
                var startDate = Constants.StartDateMin.AddDays(day.Value - 1);
                var endDate = startDate.AddHours(24);
                return SoltetorDatabase.GetSessionsByStartDate(startDate, endDate);
            }

            if (hall.HasValue)
                return SoltetorDatabase.GetSessionsByHall(hall.Value);

            // The upper bound is midnight after date.Value's calendar day, built from its year,
            // month and day so the time of day is dropped.
            if (date.HasValue)
                return SoltetorDatabase.GetSessionsByStartDate(date.Value,
                                                              new DateTime(date.Value.Year, date.Value.Month,
                                                                           date.Value.Day).AddDays(1));

            return null;
        }

        #endregion

        #region Rooms

        public static void SaveRooms(IEnumerable<Room> rooms)
        {
            SoltetorDatabase.SaveItems(rooms);
        }

        public static IList<Room> GetRooms()
        {
            return SoltetorDatabase.GetRooms();
        }

        public static Room GetRoom(int roomKey)
        {
            return SoltetorDatabase.GetRoom(roomKey);
        }

        public static void DeleteRooms()
        {
            SoltetorDatabase.ClearTable<Room>();
        }

        #endregion

        #region Presentations

        public static IEnumerable<Presentation> GetPresentations()
        {
            return SoltetorDatabase.GetItems<Presentation>();
        }

        /// <summary>
        /// The two flags are forwarded unchanged and default to false.
        /// </summary>
        public static IList<Presentation> GetPresentationsBySessionKey(int sessionKey, bool getAuthors = false,
                                                                       bool getPresenters = false)
        {
            return SoltetorDatabase.GetPresentationsBySessionKey(sessionKey, getAuthors, getPresenters);
        }

        public static Presentation GetPresentationWithKey(int key, bool getAuthors = false, bool getPresenters = false)
        {
            return SoltetorDatabase.GetPresentationWithKey(key, getAuthors, getPresenters);
        }

        public static int SavePresentation(Presentation item)
        {
            return SoltetorDatabase.SaveItem(item);
        }

        public static void SavePresentations(IEnumerable<Presentation> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static void SaveAuthorPresentations(IEnumerable<PresentationAuthor> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        /// <summary>
        /// PresentationPerson and PresentationAuthor have their own tables and Delete methods.
        /// </summary>
        public static void SavePresentationsPersons(IEnumerable<PresentationPerson> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static int DeletePresentation(int id)
        {
            return SoltetorDatabase.DeleteItem<Presentation>(id);
        }

        public static void DeletePresentations()
        {
            SoltetorDatabase.ClearTable<Presentation>();
        }

        public static void DeleteAuthorPresentations()
        {
            SoltetorDatabase.ClearTable<PresentationAuthor>();
        }

        public static void DeletePresentationsPersons()
        {
            SoltetorDatabase.ClearTable<PresentationPerson>();
        }

        #endregion

        #region Persons

        /// <summary>
        /// Filtering by type is done inside SoltetorDatabase.
        /// </summary>
        public static IEnumerable<Person> GetPersons(PersonTypes personType)
        {
            return SoltetorDatabase.GetPersons(personType);
        }

        public static IEnumerable<Person> GetPersons()
        {
            return SoltetorDatabase.GetPersons();
        }

        /// <summary>
        /// The last two flags are passed to SoltetorDatabase in swapped positions: presentations
        /// first, then abstracts. Keep that mapping if either signature changes.
        /// </summary>
        public static Person GetPersonWithKey(int key, bool getSessions = false, bool getAbstracts = false,
                                              bool getPresentations = false)
        {
            return SoltetorDatabase.GetPersonWithKey(key, getSessions, getPresentations, getAbstracts);
        }

        public static int SavePerson(Person item)
        {
            return SoltetorDatabase.SaveItem(item);
        }

        public static void SavePersons(IEnumerable<Person> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static int DeletePerson(int id)
        {
            return SoltetorDatabase.DeleteItem<Person>(id);
        }

        public static void DeletePersons()
        {
            SoltetorDatabase.ClearTable<Person>();
        }

        #endregion

        #region Exhibitors

        public static IEnumerable<Exhibitor> GetExhibitors()
        {
            return SoltetorDatabase.GetExhibitors();
        }

        public static Exhibitor GetExhibitor(int id)
        {
            return SoltetorDatabase.GetExhibitor(id);
        }

        public static Exhibitor GetExhibitorWithName(string name)
        {
            return SoltetorDatabase.GetExhibitorWithName(name);
        }

        public static int SaveExhibitor(Exhibitor item)
        {
            return SoltetorDatabase.SaveItem(item);
        }

        public static void SaveExhibitors(IEnumerable<Exhibitor> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static int DeleteExhibitor(int id)
        {
            return SoltetorDatabase.DeleteItem<Exhibitor>(id);
        }

        public static void DeleteExhibitors()
        {
            SoltetorDatabase.ClearTable<Exhibitor>();
        }

        #endregion

        #region Acknowledgments

        /// <summary>
        /// Acknowledgments come back as Exhibitor entities.
        /// </summary>
        internal static IEnumerable<Exhibitor> GetAcknowledgments()
        {
            return SoltetorDatabase.GetAcknowledgments();
        }

        #endregion

        #region Twitter

        public static void SaveTweets(IEnumerable<Twitter> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static Twitter GetTweet(int id)
        {
            return SoltetorDatabase.GetTweet(id);
        }

        public static IEnumerable<Twitter> GetTweets()
        {
            return SoltetorDatabase.GetTweets();
        }

        public static void DeleteTweets()
        {
            SoltetorDatabase.ClearTable<Twitter>();
        }

        /// <summary>
        /// Which tweet counts as the latest is decided by SoltetorDatabase.
        /// </summary>
        internal static Core.BL.Twitter GetLatestTweet()
        {
            return SoltetorDatabase.GetLatestTweet();
        }
        #endregion

        #region News

        public static void SaveNews(IEnumerable<RSSEntry> items)
        {
            SoltetorDatabase.SaveItems(items);
        }

        public static RSSEntry GetNews(int id)
        {
            return SoltetorDatabase.GetNews(id);
        }

        public static IEnumerable<RSSEntry> GetNews()
        {
			// Sorts newest first by Published. The sort is deferred until the result is
			// enumerated, and it runs again on each enumeration. Entries with equal Published
			// values keep their stored order, because OrderByDescending is a stable sort.
			return SoltetorDatabase.GetItems<RSSEntry> ().OrderByDescending(item => item.Published);
        }

        public static void DeleteNews()
        {
            SoltetorDatabase.ClearTable<RSSEntry>();
        }

        #endregion

        internal static System.Collections.Generic.List<Topic> GetTopics()
        {
            return SoltetorDatabase.GetTopics();
        }

		/// <summary>
		/// Lists the presentations linked to a topic, which rely on the TopicPresentation rows.
		/// </summary>
		internal static System.Collections.Generic.List<Presentation> GetPresentationsByTopicKey(int topicKey)
		{
			return SoltetorDatabase.GetPresentationsByTopicKey(topicKey);
		}
			
		internal static Topic GetTopicByKey(int key)
		{
			return SoltetorDatabase.GetTopicByKey(key);
		}

		/// <summary>
		/// Subtopics are resolved through the TopicSubtopic link rows for the given topic key.
		/// </summary>
		internal static System.Collections.Generic.List<Topic> GetSubtopicsByTopicKey(int key)
		{
			return SoltetorDatabase.GetSubtopicsByTopicKey(key);
		}

		#region StaticData

		public static void SaveStaticData(IEnumerable<StaticData> items)
		{
			SoltetorDatabase.SaveItems(items);
		}

		public static void DeleteStaticData()
		{
			SoltetorDatabase.ClearTable<StaticData>();
		}

		internal static System.Collections.Generic.List<Core.BL.StaticData> GetStaticData()
		{
			return SoltetorDatabase.GetStaticData();
		}

		/// <summary>
		/// Looks up one StaticData row by key through SoltetorDatabase.
		/// </summary>
		internal static StaticData GetStaticDataByKey(int key)
		{
			return SoltetorDatabase.GetStaticDataByKey(key);
		}
		#endregion

		#region EventProperties

		/// <summary>
		/// Saves EventProperties rows. DeleteEventProperties clears the table first when the
		/// properties are replaced.
		/// </summary>
		public static void SaveEventProperties(IEnumerable<EventProperties> items)
		{
			SoltetorDatabase.SaveItems(items);
		}

		internal static List<EventProperties> GetEventProperties()
		{
			return SoltetorDatabase.GetEventProperties();
		}

		public static void DeleteEventProperties()
		{
			SoltetorDatabase.ClearTable<EventProperties>();
		}
		#endregion
    }
}
