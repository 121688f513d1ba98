/*
 * Keeps one shared SQLite connection to a file in the user's personal folder and offers static
 * queries for a conference program: sessions, presentations, people, rooms, topics, exhibitors,
 * tweets, news and static data. The static constructor opens that connection once and creates
 * every table. Most reads join the link tables (SessionPerson, PresentationAuthor,
 * TopicPresentation and so on) to fill related lists, and many keep only rows whose
 * SearchDestination matches a flag or is nonzero. Bulk updates are meant to run between
 * BeginUpdate and CommitUpdate or RollbackUpdate, with ClearTable and SaveItems inside. Most
 * methods take the shared lock around their queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Core.BL;
using Core.BL.Contracts;
using SQLite;

using Environment = System.Environment;

namespace Core.DL
{
	/// <summary>
	/// SQLite3
	/// </summary>
	public class SoltetorDatabase : SQLiteConnection
	{
		#region Members
		/// <summary>
		/// The single connection behind every static method, set once by the static constructor.
		/// </summary>
		protected static SoltetorDatabase me = null;
        /// <summary>
        /// The database path, read from DatabaseFilePath in the static constructor.
        /// </summary>
        protected static string dbLocation;
        /// <summary>
        /// Guards the shared connection in the methods that lock on it; C# locks are reentrant, so
        /// a locked method may call another locked one on the same thread.
        /// </summary>
        private static object locker = new object ();
        #endregion
		#region Constructor

		/// <summary>
		/// Only think you must care about here is the initialization with your table (CreateTable<YourTableName>())
		/// </summary>
		/// <param name="path">Path.</param>
		protected SoltetorDatabase (string path) : base (path, false)
		{
			// create the tables
			CreateTable<Exhibitor> ();
            // Tables are created during construction, so every query in the class can assume they
            // exist; a table that already exists is kept with its rows.
            CreateTable<Session>();
            CreateTable<Person>();
            CreateTable<Presentation>();
            CreateTable<SessionType>();
            CreateTable<Room>();
            CreateTable<Topic>();
            CreateTable<EventProperties>();
            CreateTable<StaticData>();
            CreateTable<SessionPerson>();
            CreateTable<PresentationPerson>();
            CreateTable<PresentationAuthor>();
            CreateTable<SessionPresentation>();
            CreateTable<TopicPresentation>();
            CreateTable<TopicSubtopic>();
            CreateTable<Twitter>();
            CreateTable<RSSEntry>();
        }
        #endregion
        #region Implementation

        public static void CreateIndex()
        {
            // Plain create index fails on a name that already exists, so call this only when the
            // indexes are absent, for example after DeleteIndex; a throw on one statement leaves
            // the indexes after it uncreated.
            me.Query<Session>("create index 'sessionKeyIndex' on Session (key asc)");
            me.Query<Presentation>("create index 'presentationKeyIndex' on Presentation (key asc)");
            me.Query<Person>("create index 'personKeyIndex' on Person (key asc)");
            me.Query<PresentationAuthor>("create index 'authorPresentationIndex' on PresentationAuthor (personKey asc, presentationKey asc)");
            me.Query<PresentationPerson>("create index 'speakerPresentationIndex' on PresentationPerson (personKey asc, presentationKey asc)");
            me.Query<Room>("create index 'roomKeyIndex' on Room (key asc)");
            me.Query<SessionPerson>("create index 'chairmenSessionIndex' on SessionPerson (personKey asc, sessionKey asc)");
            me.Query<SessionPresentation>("create index 'sessionPresentationIndex' on SessionPresentation (sessionKey asc, presentationKey asc)");
            me.Query<Topic>("create index 'topicIndex' on Topic(key asc)");
            me.Query<TopicPresentation>("create index 'topicPresentationIndex' on TopicPresentation(topicKey asc, presentationKey asc)");
            me.Query<TopicPresentation>("create index 'topicSubtopicIndex' on TopicSubtopic(topicKey asc, subtopicKey asc)");
            me.Query<StaticData>("create index 'staticDataIndex' on StaticData(key asc)");
            me.Query<StaticData>("create index 'exhibitorsIndex' on Exhibitor(key asc)");
        }

        /// <summary>
        /// An update that replaces tables runs in one transaction, so that a step that throws
        /// leaves the stored data as it was.
        /// </summary>
        public static void BeginUpdate()
        {
            me.BeginTransaction();
        }

        /// <summary>
        /// Ends the transaction opened by BeginUpdate and makes its changes permanent; call it only
        /// after a matching BeginUpdate.
        /// </summary>
        public static void CommitUpdate()
        {
            me.Commit();
        }

        /// <summary>
        /// Undoes every change made since BeginUpdate; use it when a step of the update throws so
        /// the tables return to their previous contents.
        /// </summary>
        public static void RollbackUpdate()
        {
            me.Rollback();
        }

        public static void DeleteIndex()
        {
            // With if exists, each drop succeeds even when that index is missing, so this can run
            // before CreateIndex at any time to rebuild the full set.
            me.Query<Session>("drop index if exists 'sessionKeyIndex'");
            me.Query<Presentation>("drop index if exists 'presentationKeyIndex'");
            me.Query<Person>("drop index if exists 'personKeyIndex'");
            me.Query<PresentationAuthor>("drop index if exists 'authorPresentationIndex'");
            me.Query<PresentationPerson>("drop index if exists 'speakerPresentationIndex'");
            me.Query<Room>("drop index if exists 'roomKeyIndex'");
            me.Query<SessionPerson>("drop index if exists 'chairmenSessionIndex'");
            me.Query<SessionPresentation>("drop index if exists 'sessionPresentationIndex'");
            me.Query<Topic>("drop index if exists 'topicIndex'");
            me.Query<TopicPresentation>("drop index if exists 'topicPresentationIndex'");
            me.Query<TopicPresentation>("drop index if exists 'topicSubtopicIndex'");
            me.Query<StaticData>("drop index if exists 'staticDataIndex'");
            me.Query<StaticData>("drop index if exists 'exhibitorsIndex'");
        }

        /// <summary>
        /// The range is half-open. For example, dateMin at midnight on one day and dateMax at
        /// midnight on the next day return sessions starting on that day only. The bitwise test
        /// keeps a session only if its SearchDestination has the Program flag set. Because the
        /// queries use inner joins, a session whose Type or Room has no matching row is left out.
        /// </summary>
        public static IEnumerable<Session> GetSessionsByStartDate(DateTime dateMin, DateTime dateMax)
        {
            lock (locker)
            {
                return me.Query<Session>(@"select s.*,r.Description as RoomDescription, st.Title as TypeDescription, st.Color as Color 
                                            from Session s
                                            inner join SessionType st on s.Type = st.Type
                                            inner join Room r on r.Key = s.Room
                                            where s.Start >= ? and s.Start < ?
                                            and s.SearchDestination & ? <> 0
                                            ", dateMin, dateMax, SearchDestination.Program).ToList();
            }
        }

        /// <summary>
        /// A result comes back only if the session has a matching SessionType and Room, because of
        /// the inner joins. If nothing matches, session is null, the first list assignment throws,
        /// the empty catch swallows that, and null is returned. Any failure in the list queries is
        /// swallowed too, which leaves those lists unfilled. Chairmen follow the order column of
        /// SessionPerson.
        /// </summary>
        public static Session GetSessionWithKey(int sessionKey, bool getChairmen = true, bool getPresentations = true)
        {
            lock (locker)
            {
                var session = me.Query<Session>(@"select s.*,r.Description as RoomDescription, st.Title as TypeDescription, st.Color as Color 
                                                        from Session s
                                                        inner join SessionType st on s.Type = st.Type
                                                        inner join Room r on r.Key = s.Room
                                                        where s.Key = ?", sessionKey).FirstOrDefault();

                try
                {
                    if (getChairmen)
                    {
                        session.Chairmen = me.Query<Person>(@" select distinct p.*
                                                                from Person p
                                                                inner join SessionPerson sp on sp.personKey = p.Key
                                                                where sp.sessionKey = ?
                                                                order by sp.[order]", sessionKey).ToList();
                    }

                    if (getPresentations)
                    {
                        session.Presentations = me.Query<Presentation>(@"select p.*
                                                                        from Presentation p
                                                                        inner join SessionPresentation sp on sp.presentationKey = p.key
                                                                        where sp.sessionKey = ?", sessionKey).ToList();
                    }
                }
                catch { }
                return session;
            }
        }

        /// <summary>
        /// The first query keeps a person only if at least one joined row passes all three tests.
        /// Each link is either absent or points at an item with a nonzero SearchDestination. For
        /// example, a person whose only session link points at a session with destination 0 gives
        /// no row at all, even when their presentations are visible.
        /// </summary>
        public static Person GetPersonWithKey(int key, bool getSessions = false, bool getPresentations = false, bool getAbstracts = false)
        {
            lock (locker)
            {
                Person person = me.Query<Person>(@"select distinct p.*
                                                    from Person p
                                                    left join SessionPerson sp on sp.personKey = p.key
                                                    left join Session s on s.key = sp.sessionKey
                                                    left join PresentationAuthor pa on pa.personKey = p.key
                                                    left join Presentation pra on pra.key = pa.presentationKey
                                                    left join PresentationPerson pp on pp.personKey = p.key
                                                    left join Presentation ppa on ppa.key = pp.presentationKey
                                                    where p.key = ? and (sp.personKey is null or s.SearchDestination <> 0)
                                                    and (pa.personKey is null or pra.SearchDestination <> 0)
                                                    and (pp.personKey is null or ppa.SearchDestination <> 0)", key).FirstOrDefault();
                // An unknown or dropped person gives null, whatever the get flags.
                if (person == null)
                    return null;

                // Each optional list is loaded by its own query and leaves out items whose
                // SearchDestination is 0, so it matches the filter used to find the person.
                if (getSessions)
                {
                    person.Sessions = me.Query<Session>(@" select distinct s.*
                                                            from Session s
                                                            inner join SessionPerson sp on sp.sessionKey = s.Key
                                                            where sp.personKey = ? and s.SearchDestination <> 0
                                                            order by sp.[order]", key).ToList();
                }

                if (getAbstracts)
                {
                    person.Abstracts = me.Query<Presentation>(@"select distinct  p.*
                                                                from Presentation p
                                                                inner join PresentationAuthor ap on ap.presentationKey = p.key
                                                                where ap.personKey = ? and p.SearchDestination <> 0", key).ToList();
                }

                if (getPresentations)
                {
                    person.Presentations = me.Query<Presentation>(@"select distinct  p.*
                                                                    from Presentation p
                                                                    inner join PresentationPerson ap on ap.presentationKey = p.key
                                                                    where ap.personKey = ? and p.SearchDestination <> 0", key).ToList();
                }
                return person;
            }
        }

        /// <summary>
        /// Each presentation is loaded through GetPresentationWithKey, which takes the same lock
        /// again on this thread. Keys that give null, such as a presentation with no session room,
        /// are dropped, so the list can be shorter than the number of links.
        /// </summary>
        public static IList<Presentation> GetPresentationsBySessionKey(int sessionKey, bool getAuthors = false, bool getPresenters = false)
        {
            lock (locker)
            {
                var list = me.Query<SessionPresentation>("select distinct * from SessionPresentation where sessionKey = ?", sessionKey).ToList();
                List<Presentation> sessionPresentationList = new List<Presentation>();
                foreach (SessionPresentation sp in list)
                {
                    Presentation presentation = GetPresentationWithKey(sp.PresentationKey, getAuthors, getPresenters);
                    if (presentation != null)
                        sessionPresentationList.Add(presentation);
                }
                return sessionPresentationList;
            }
        }

        /// <summary>
        /// The inner joins require the presentation to sit in a session that has a room. The Room,
        /// Session and Topic aliases fill those properties by column name. With several topics or
        /// sessions, several rows come back and only the first is used. As in GetSessionWithKey, an
        /// unmatched key makes the list assignments throw inside the empty catch, and null is
        /// returned.
        /// </summary>
        public static Presentation GetPresentationWithKey(int key, bool getAuthors = false, bool getPresenters = false)
        {
            lock (locker)
            {
                Presentation presentation = me.Query<Presentation>(@"select distinct  p.*, r.Description as Room, s.Title as Session, t.Description as Topic
                                                            from Presentation p
                                                            inner join SessionPresentation sp on sp.presentationKey = p.Key
                                                            inner join Session s on s.key = sp.sessionKey
                                                            inner join Room r on r.key = s.room
                                                            left join TopicPresentation tp on tp.presentationKey = p.key
                                                            left join Topic t on t.key = tp.topicKey
                                                            where p.key = ?", key).FirstOrDefault();
                try
                {
                    if (getPresenters)
                    {
                        // Presenters come from PresentationPerson and authors from
                        // PresentationAuthor, so the same person can appear in both lists.
                        presentation.Presenters = me.Query<Person>(@"select distinct  p.*
                                                                    from Person p
                                                                    join PresentationPerson pp on pp.personKey = p.Key
                                                                    join Presentation pr on pr.key = pp.presentationKey
                                                                    where pp.presentationKey = ?", key).ToList();
                    }

                    if (getAuthors)
                    {
                        presentation.Authors = me.Query<Person>(@"select distinct  p.*
                                                                    from Person p
                                                                    join PresentationAuthor pp on pp.personKey = p.Key
                                                                    join Presentation pr on pr.key = pp.presentationKey
                                                                    where pp.presentationKey = ?", key).ToList();
                    }
                }
                catch { }
                return presentation;
            }
        }

        public static Exhibitor GetExhibitor(int id)
        {
            lock (locker)
            {
                // Returns null when no exhibitor has that key.
                return me.Query<Exhibitor>("select * from Exhibitor where key = ?", id).FirstOrDefault();
            }
        }

        public static Exhibitor GetExhibitorWithName(string name)
        {
            lock (locker)
            {
                // The LINQ predicate is translated to SQL, so the name must match exactly under
                // SQLite's default comparison.
                return me.Table<Exhibitor>().Where(s => s.Name == name).FirstOrDefault();
            }
        }

        public static Twitter GetTweet(int id)
        {
            lock (locker)
            {
                return me.Query<Twitter>("select * from Twitter where key = ?", id).FirstOrDefault();
            }
        }

        internal static Twitter GetLatestTweet()
        {
            lock (locker)
            {
                // The newest tweet by date, or null when the table is empty.
                return me.Query<Twitter>("select * from Twitter order by date desc").FirstOrDefault();
            }
        }

        internal static IEnumerable<Twitter> GetTweets()
        {
            lock (locker)
            {
                // All tweets, newest first, read while the lock is held.
                return me.Query<Twitter>("select distinct * from Twitter order by date desc");
            }
        }

        public static RSSEntry GetNews(int id)
        {
            lock (locker)
            {
                // Unlike the key-based lookups, this matches the ID property.
                return me.Table<RSSEntry>().Where(s => s.ID == id).FirstOrDefault();
            }
        }

        internal static IEnumerable<Session> GetSessionsByHall(int hall)
        {
            lock (locker)
            {
                // The hall argument is compared with the session's Room key, and only sessions
                // with the Program flag are returned.
                return me.Query<Session>(@"select s.*,r.Description as RoomDescription, st.Title as TypeDescription, st.Color as Color 
                                        from Session s
                                        inner join SessionType st on s.Type = st.Type
                                        inner join Room r on r.Key = s.Room
                                        where s.Room = ? and s.SearchDestination & ? <> 0", hall, SearchDestination.Program).ToList();
            }
        }

        internal static IEnumerable<Session> GetSessionsAfterDate(DateTime dateTime)
        {
            lock (locker)
            {
                // Drops the time of day. For example, 14:30 on a day becomes midnight of that day,
                // so sessions that started earlier on that same day are still returned.
                var newDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);

                return me.Query<Session>(@"select s.*,r.Description as RoomDescription, st.Title as TypeDescription, st.Color as Color 
                                        from Session s
                                        inner join SessionType st on s.Type = st.Type
                                        inner join Room r on r.Key = s.Room
                                        where s.Start >= ? and s.SearchDestination & ? <> 0", newDate, SearchDestination.Program).ToList();
            }
        }

        public static IList<Room> GetRooms()
        {
            // Lists only rooms that host at least one session with the Program flag, once each,
            // sorted by description.
            return me.Query<Room>(@"select distinct r.*
                                    from Room r
                                    inner join Session s on s.Room = r.key
                                    where s.SearchDestination & ? <> 0
                                    order by r.Description", SearchDestination.Program).ToList();
        }

        public static Room GetRoom(int roomKey)
        {
            // Returns null for an unknown key.
            return me.Query<Room>("select * from Room where key = ? order by Description", roomKey).FirstOrDefault();
        }

        /// <summary>
        /// Each flag set in personType adds the people linked to a presentation or session in that
        /// role. Unlike GetPersons(), no SearchDestination filter is applied. Union keeps
        /// first-seen order, so a Speaker|Author request gives the sorted speakers followed by the
        /// authors not already present, which is not one sorted list. Duplicates are removed by
        /// Person's equality, and each query creates new objects. A person appears once across
        /// roles only if that equality compares their data rather than object identity. No flag set
        /// gives an empty list.
        /// </summary>
        public static IEnumerable<Person> GetPersons(PersonTypes personType)
        {
            List<Person> persons = new List<Person>();
            if ((personType & PersonTypes.Speaker) == PersonTypes.Speaker)
            {
                persons = persons.Union(me.Query<Person>(@"select distinct p.* 
                                                            from Person p
                                                            inner join PresentationPerson pp on pp.personKey = p.Key
                                                            inner join Presentation pr on pr.key = pp.presentationKey
                                                            order by p.LastName, p.FirstName")).ToList();
            }

            if ((personType & PersonTypes.Author) == PersonTypes.Author)
            {
                persons = persons.Union(me.Query<Person>(@"select distinct p.* 
                                                            from Person p
                                                            inner join PresentationAuthor pp on pp.personKey = p.Key
                                                            inner join Presentation pr on pr.key = pp.presentationKey
                                                            order by p.LastName, p.FirstName")).ToList();
            }

            if ((personType & PersonTypes.Chairman) == PersonTypes.Chairman)
            {
                persons = persons.Union(me.Query<Person>(@"select distinct p.*
                                                             from Person p
                                                             inner join SessionPerson sp on sp.personKey = p.Key
                                                             inner join Session s on s.key = sp.sessionKey
                                                             order by p.LastName, p.FirstName")).ToList();
            }
            return persons;
        }

        public static IEnumerable<Person> GetPersons()
        {
            // Each role query skips items whose SearchDestination is 0.
            var speakerList = me.Query<Person>(@"select distinct p.* 
                                            from Person p
                                            inner join PresentationPerson pp on pp.personKey = p.Key
                                            inner join Presentation pr on pr.key = pp.presentationKey
                                            where pr.SearchDestination <> 0
                                            order by p.LastName, p.FirstName");
            var authorList = me.Query<Person>(@"select distinct p.* 
                                            from Person p
                                            inner join PresentationAuthor pp on pp.personKey = p.Key
                                            inner join Presentation pr on pr.key = pp.presentationKey
                                            where pr.SearchDestination <> 0
                                            order by p.LastName, p.FirstName");
            var chairmenList = me.Query<Person>(@"select distinct p.*
                                             from Person p
                                             inner join SessionPerson sp on sp.personKey = p.Key
                                             inner join Session s on s.key = sp.sessionKey
                                             where s.SearchDestination <> 0
                                             order by p.LastName, p.FirstName");


            // The same Union ordering and equality rules as in GetPersons(personType) apply:
            // speakers first, then new authors, then new chairmen.
            var union = speakerList.Union(authorList).Union(chairmenList).ToList();
            return union;
        }

        internal static List<Topic> GetTopics()
        {
            // Only top-level topics; subtopics are reached through GetSubtopicsByTopicKey.
            return me.Query<Topic>("select distinct * from Topic where IsSubtopic = 0 order by SortOrder, Description").ToList();
        }

        internal static List<Presentation> GetPresentationsByTopicKey(int topicKey)
        {
            // Keeps only presentations with the Posters flag that sit in a session with a room.
            // Group by p.Key collapses the extra rows from several sessions into one per
            // presentation, and SQLite fills the Room and Session aliases from one row of each
            // group. Results are ordered by poster board number, then title.
            return me.Query<Presentation>(@"select distinct  p.*, r.Description as Room,  t.Description as Topic, s.Title as Session
                                            from Presentation p
                                            inner join TopicPresentation tp on tp.presentationKey = p.key
                                            inner join Topic t on t.key = tp.topicKey
                                            inner join SessionPresentation sp on sp.presentationKey = p.key
                                            inner join Session s on s.key = sp.sessionKey
                                            inner join Room r on r.key = s.Room
                                            where tp.topicKey = ? and p.SearchDestination & ? <> 0
                                            group by p.Key
                                            order by p.PosterBoardNumber, p.Title", topicKey, SearchDestination.Posters).ToList<Presentation>();
        }

        internal static List<Topic> GetSubtopicsByTopicKey(int topicKey)
        {
            // Subtopics come from the TopicSubtopic link table, and group by removes duplicate
            // links to the same subtopic.
            return me.Query<Topic>(@"select t.*
                                    from Topic t
                                    inner join TopicSubtopic ts on ts.subtopicKey = t.key
                                    where ts.topicKey = ?
                                    group by t.Key
                                    order by t.SortOrder, t.Description", topicKey).ToList<Topic>();
        }

        internal static Topic GetTopicByKey(int key)
        {
            // Returns null for an unknown key.
            return me.Query<Topic>("select * from Topic where key = ? order by SortOrder, Description", key).FirstOrDefault();
        }

        internal static List<EventProperties> GetEventProperties()
        {
            return me.Query<EventProperties>("select * from EventProperties").ToList();
        }

        internal static List<StaticData> GetStaticData()
        {
            return me.Query<StaticData>("select * from StaticData").ToList();
        }

        internal static StaticData GetStaticDataByKey(int key)
        {
            // Returns null when no row has that key.
            return me.Query<StaticData>("select * from StaticData where key=?",key).FirstOrDefault<StaticData>();
        }

        internal static IEnumerable<Exhibitor> GetExhibitors()
        {
            // Rows with IsAcknowledgment set to 0 are exhibitors, and rows set to 1 are listed by
            // GetAcknowledgments, so every row with 0 or 1 appears in exactly one of the two
            // lists.
            return me.Query<Exhibitor>("select * from Exhibitor where IsAcknowledgment = 0 order by name").ToList();
        }

        internal static IEnumerable<Exhibitor> GetAcknowledgments()
        {
            return me.Query<Exhibitor>("select * from Exhibitor where IsAcknowledgment = 1 order by name").ToList();
        }
        #endregion
        /// <summary>
        /// Runs once, before the first use of any static member, so the connection and tables exist
        /// before any query. If opening or creating tables throws, the type fails to initialize and
        /// every later static call fails.
        /// </summary>
        static SoltetorDatabase()
        {
            me = null;
            dbLocation = DatabaseFilePath;
            // The false second argument makes sqlite-net store DateTime values as text rather than
            // ticks, which the Start comparisons in the session queries work against.
            me = new SoltetorDatabase(dbLocation);
        }
        public static string DatabaseFilePath
        {
            get
            {
                // A fixed file name, so every run of the app opens the same database.
                var sqliteFilename = "SoltetorDB.db3";
                string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal); // Documents folder
                string path = System.IO.Path.Combine(documentsPath, sqliteFilename);

                return path;
            }
        }

        #region Data Layer
        public static IEnumerable<T> GetItems<T>()
            where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                // ToList runs the query while the lock is held, so the caller never enumerates the
                // table outside it.
                return (from i in me.Table<T>() select i).ToList();
            }
        }

        public static T GetItem<T>(int id)
            where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                // The predicate on ID is translated to SQL; an unknown id gives default(T).
                return me.Table<T>().FirstOrDefault(x => x.ID == id);
            }
        }

        public static int SaveItem<T>(T item)
            where T : IBusinessEntity
        {
            lock (locker)
            {
                // An ID of 0 marks an item as new. Any other value is updated by primary key, and
                // its ID is returned. For an insert, the result is what sqlite-net's Insert
                // returns, a row count rather than the key.
                if (item.ID != 0)
                {
                    me.Update(item);
                    return item.ID;
                }
                else
                {
                    return me.Insert(item);
                }
            }
        }
        //saves a collection inside a single transaction
        public static void SaveItems<T>(IEnumerable<T> items)
            where T : IBusinessEntity
        {
            lock (locker)
            {
                // One transaction speeds up bulk saves; inside an update's transaction the items
                // join that one. If a save throws, Commit is skipped and the transaction stays
                // open on the shared connection.
                var own = !me.IsInTransaction;
                if (own)
                    me.BeginTransaction();
                // Each SaveItem takes the same lock again, which is allowed on this thread.
                foreach (var item in items)
                {
                    SaveItem(item);
                }
                if (own)
                    me.Commit();
            }
        }

        public static int DeleteItem<T>(int id)
            where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                // Delete uses only the primary key, so a blank T carrying just the ID is enough.
                // The result is the number of rows removed, which is 0 for an unknown id.
                return me.Delete(new T { ID = id });
            }
        }

        public static void ClearTable<T>()
            where T : IBusinessEntity, new()
        {
            try
            {
                lock (locker)
                {
                    // The table name is taken from the type name, so this deletes rows only while
                    // the table is named after its class. Any error, such as a missing table, is
                    // swallowed, and the table is left unchanged.
                    me.Execute(string.Format("delete from \"{0}\"", typeof(T).Name));
                }
            }
            catch { }
        }

        public static int CountTable<T>()
            where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                // Like ClearTable, this builds the table name from the type name and returns 0 for
                // an empty table.
                string sql = string.Format("select count (1) from \"{0}\"", typeof(T).Name);
                SQLiteCommand command = me.CreateCommand(sql);
                return command.ExecuteScalar<int>();
            }
        }
        #endregion
    }
}
