/*
 * Loads conference and exhibitor data into the local database, either from an XML string or from
 * URLs listed in the event's configuration. Each update method takes the shared lock, sets its
 * flag and raises its started event. It then parses the data, saves it through SaveToDatabase and
 * raises its finished event with UpdateFinishedEventArgs, whose Success is true only when a
 * non-null result was saved and committed. Configured sources are (priority, url) pairs: priority
 * "0" is used first, and "1" only when the call for the primary throws. A save replaces a table
 * group only when its incoming collection is non-empty, and runs inside one database update that
 * is rolled back on any exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Core.BL;
using Core.DL;
using Core.DAL;
using Core.com.brilelin.apple;
using Core.SAL;

namespace Core.BL.Managers
{
    public static class UpdateManager
    {
        #region Events

        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers doesn't throw
        /// a NullReferenceException.
        /// </summary>
        public static event EventHandler UpdateStarted = (s, e) => { };
        public static event EventHandler UpdateFinished = (s, e) => { };
        public static event EventHandler UpdateExhibitorsStarted = (s, e) => { };
        public static event EventHandler UpdateExhibitorsFinished = (s, e) => { };

        /// <summary>
        /// Shared by UpdateFromFile, UpdateConference and UpdateExhibitors, so only one of their
        /// bodies runs at a time; SaveToDatabase takes no lock of its own.
        /// </summary>
        static readonly object locker = new object();

        /// <summary>
        /// Set by the update methods and cleared once their finished event has been raised; the
        /// public setters let other code change the flags as well.
        /// </summary>
        static bool isUpdatingExhibitors = false;
        public static bool IsUpdatingExhibitors
        {
            get { return isUpdatingExhibitors; }
            set { isUpdatingExhibitors = value; }
        }

        static bool isUpdating = false;
        public static bool IsUpdating
        {
            get { return isUpdating; }
            set { isUpdating = value; }
        }

        /// <summary>
        /// Calls to this method, arguments included, are dropped from builds where the DEBUG symbol
        /// is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteLine(string format, params object[] arg)
        {
            Console.WriteLine(format, arg);
        }

        /// <summary>
        /// Only the Session table is counted, so rows in other tables alone still give false.
        /// </summary>
        public static bool HasDataAlready
        {
            get { return SoltetorDatabase.CountTable<Session>() > 0; }
        }

        /// <summary>
        /// When exhibitors is null or false, xmlString is parsed as a whole conference. When it is
        /// true, only exhibitors are parsed and they are wrapped in a new Event, so the same full
        /// save path is used.
        /// </summary>
        public static void UpdateFromFile(string xmlString, bool? exhibitors = null)
        {
            lock (locker)
            {
                isUpdating = true;
                UpdateStarted(null, EventArgs.Empty);

                // Success starts false and the finished event is raised with it either way; it
                // becomes true only when parsing gave a non-null Event and the save committed.
                var args = new UpdateFinishedEventArgs(UpdateType.SeedData, false);

                Event c;
                
                if (exhibitors != null && (bool)exhibitors)
                {
                    c = new Event();
                    c.Exhibitors = SoltetorSiteParser.DeserializeExhibitors(xmlString);
                }
                else
                {
                    c = SoltetorSiteParser.DeserializeConference(xmlString);
                }
                    

                if (c != null)
                    if (SaveToDatabase(c))
                        args.Success = true;

                UpdateFinished(null, args);

                isUpdating = false;
            }
        }

        public static void UpdateConference()
        {
            lock (locker)
            {
                isUpdating = true;
                UpdateStarted(null, EventArgs.Empty);
                var args = new UpdateFinishedEventArgs(UpdateType.Conference, false);
                
                // The query is enumerated twice below, once for each FirstOrDefault.
                var sources = SeedSources;

                // Priorities are matched as the exact strings "0" and "1". With no matching entry,
                // FirstOrDefault returns null and reading Item2 throws.
                var primaryUrl = sources.FirstOrDefault(s => s.Item1 == "0").Item2;
                var backupUrl = sources.FirstOrDefault(s => s.Item1 == "1").Item2;

                SoltetorSiteParser siteParser = new SoltetorSiteParser();

                // The backup URL is tried only if the call with the primary URL throws. The
                // callback raises the finished event and clears isUpdating, so the flag stays set
                // until the callback runs, not until the lock is released.
                try
                {
                    siteParser.GetConference(primaryUrl, () =>
                    {
                        Event e = siteParser.ConferenceData;

                        if (e != null)
                            if (UpdateManager.SaveToDatabase(e))
                                args.Success = true;

                        UpdateFinished(null, args);
                        isUpdating = false;
                    }, true);
                }
                catch
                {
                    siteParser.GetConference(backupUrl, () =>
                    {
                        Event e = siteParser.ConferenceData;

                        if (e != null)
                            if (UpdateManager.SaveToDatabase(e))
                                args.Success = true;

                        UpdateFinished(null, args);
                        isUpdating = false;
                    }, true);
                }

                
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateConference, but with its own flag and events and the
        /// "nativexmlexhibitors" sources. It saves through the exhibitor-only overload, which
        /// leaves other tables and the index untouched.
        /// </summary>
        public static void UpdateExhibitors()
        {
            lock (locker)
            {
                isUpdatingExhibitors = true;
                UpdateExhibitorsStarted(null, EventArgs.Empty);
                var args = new UpdateFinishedEventArgs(UpdateType.Exhibitors, false);

                var sources = ExhibitorsSeedSources;

                var primaryUrl = sources.FirstOrDefault(s => s.Item1 == "0").Item2;
                var backupUrl = sources.FirstOrDefault(s => s.Item1 == "1").Item2;

                SoltetorSiteParser siteParser = new SoltetorSiteParser();

                try
                {
                    siteParser.GetExhibitors(primaryUrl, () =>
                    {
                        var e = siteParser.Exhibitors;

                        if (e != null)
                            if (UpdateManager.SaveToDatabase(e))
                                args.Success = true;

                        UpdateExhibitorsFinished(null, args);
                        isUpdatingExhibitors = false;
                    }, true);
                }
                catch
                {
                    siteParser.GetExhibitors(backupUrl, () =>
                    {
                        var  e = siteParser.Exhibitors;

                        if (e != null)
                            if (UpdateManager.SaveToDatabase(e))
                                args.Success = true;

                        UpdateExhibitorsFinished(null, args);
                        isUpdatingExhibitors = false;
                    }, true);
                }


            }
        }

        /// <summary>
        /// Replaces table groups with the incoming data and rebuilds the index, in one transaction.
        /// Returns false on any exception, and then nothing of the save is kept.
        /// </summary>
        public static bool SaveToDatabase(Event c)
        {
            var r = false;

            try
            {
                SoltetorDatabase.BeginUpdate();

                // will need this to reset the index later
                try
                {
                    // A failure to delete the index is ignored, so a missing index doesn't abort
                    // the save; CreateIndex rebuilds it after all the writes.
                    SoltetorDatabase.DeleteIndex();
                }
                catch
                { }

                // save event properties
                if (c.EventProperties.Count > 0)
                {
                    // Each group is replaced only when its incoming collection is non-empty, so an
                    // empty collection keeps the stored rows rather than clearing them.
                    DataManager.DeleteEventProperties();
                    DataManager.SaveEventProperties(c.EventProperties);
                }

                // save persons
                if (c.Persons.Count > 0)
                {
                    DataManager.DeletePersons();
                    DataManager.SavePersons(c.Persons);
                }

                // save rooms
                if (c.Rooms.Count > 0)
                {
                    DataManager.DeleteRooms();
                    DataManager.SaveRooms(c.Rooms);
                }

                // save sessions
                if (c.Sessions.Count > 0)
                {
                    // Session types, presentations and their author and presenter links are
                    // replaced inside this block, so whether they change depends on the session
                    // count, not on their own counts.
                    DataManager.DeleteSessions();
                    DataManager.DeleteSessionPersons();

                    // select out session persons
                    var sessionPersonsCollection = SessionManager.GenerateKeysAndPersons(c.Sessions);

                    // The session–person link rows were derived from c.Sessions just above, and
                    // they take the place of the links deleted along with the sessions.
                    DataManager.SaveSessions(c.Sessions);
                    DataManager.SaveSessionPersons(sessionPersonsCollection);

                    // save session types
                    DataManager.DeleteSessionTypes();
                    DataManager.SaveSessionTypes(c.SessionTypes);

                    // presentations
                    DataManager.DeletePresentations();
                    DataManager.DeleteSessionPresentations();

                    // save presentations
                    var sessionPresentationsCollection = SessionManager.GenerateKeysAndPresentations(c.Sessions);
                    DataManager.SavePresentations(c.Presentations);
                    DataManager.SaveSessionPresentations(sessionPresentationsCollection);

                    DataManager.DeleteAuthorPresentations();
                    // save presentation authors
                    var authorPresentationCollection = PresentationManager.GenerateAuthorsPresentations(c.Presentations);
                    DataManager.SaveAuthorPresentations(authorPresentationCollection);

                    // presenters
                    DataManager.DeletePresentationsPersons();
                    var presentationPersonCollection = PresentationManager.GeneratePresentersPresentations(c.Presentations);
                    DataManager.SavePresentationsPersons(presentationPersonCollection);
                }

                // save topics
                if (c.Topics.Count > 0)
                {
                    // Topic–presentation and topic–subtopic links are derived from the incoming
                    // topics and replaced together with them.
                    DataManager.DeleteTopics();
                    DataManager.SaveTopics(c.Topics);

                    // session topics
                    DataManager.DeleteTopicPresentations();
                    var sessionTopicsCollection = TopicManager.GenerateKeysAndPresentations(c.Topics);
                    DataManager.SaveTopicPresentations(sessionTopicsCollection);

                    DataManager.DeleteTopicSubtopic();
                    var subtopicCollection = TopicManager.GenerateKeysAndSubtopics(c.Topics);
                    DataManager.SaveTopicSubtopic(subtopicCollection);
                }

                // save static data
                if (c.StaticInformation.Count > 0)
                {
                    DataManager.DeleteStaticData();
                    DataManager.SaveStaticData(c.StaticInformation);
                }

                // save exhibitors
                if (c.Exhibitors.Count > 0)
                {
                    DataManager.DeleteExhibitors();
                    DataManager.SaveExhibitors(c.Exhibitors);
                }

                // resest index
                SoltetorDatabase.CreateIndex();

                // r becomes true only after the commit. Any exception before it, including one
                // from CreateIndex, rolls the whole update back and returns false.
                SoltetorDatabase.CommitUpdate();
                r = true;
            }
            catch (Exception)
            {
                SoltetorDatabase.RollbackUpdate();
            }

            return r;
        }

        public static bool SaveToDatabase(List<Exhibitor> exhibitors)
        {
            // Unlike the full save, this leaves the index alone. An empty list returns true and
            // touches nothing. A null list ends in the catch and returns false; a failed save
            // keeps nothing.
            var r = false;

            try
            {
                SoltetorDatabase.BeginUpdate();

                // save exhibitors
                if (exhibitors.Count > 0)
                {

                    DataManager.DeleteExhibitors();
                    DataManager.SaveExhibitors(exhibitors);

                }

                SoltetorDatabase.CommitUpdate();
                r = true;
            }
            catch (Exception)
            {
                SoltetorDatabase.RollbackUpdate();
            }

            return r;
        }

        #endregion

        /// <summary>
        /// The URL configuration is fetched from ConfigService on every access, and url elements
        /// named "nativexml" in any letter case are selected as (priority, url) pairs. The filter
        /// runs lazily when the result is enumerated, so a url element lacking a name, priority or
        /// url attribute throws at that point.
        /// </summary>
        public static IEnumerable<Tuple<string, string>> SeedSources
        {
            get
            {
                var c = new ConfigService();
                var doc = XDocument.Load(new XmlNodeReader(c.GetKPADApiURLs(Constants.EventId)));

                var result = from item in doc.Descendants("url")
                             where item.Attribute("name").Value.ToLower() == "nativexml"
                             select new Tuple<string, string>(item.Attribute("priority").Value,item.Attribute("url").Value);

                return result;
            }
        }

        /// <summary>
        /// Works like SeedSources, but selects url elements named "nativexmlexhibitors".
        /// </summary>
        public static IEnumerable<Tuple<string, string>> ExhibitorsSeedSources
        {
            get
            {
                var c = new ConfigService();
                var doc = XDocument.Load(new XmlNodeReader(c.GetKPADApiURLs(Constants.EventId)));
                var result = from item in doc.Descendants("url")
                             where item.Attribute("name").Value.ToLower() == "nativexmlexhibitors"
                             select new Tuple<string, string>(item.Attribute("priority").Value, item.Attribute("url").Value);

                return result;
            }
        }

        /// <summary>
        /// The attribute value is lowercased before the comparison, so only an all-lowercase name
        /// can match; "NativeXml" finds nothing, while "nativexml" gives the same pairs as
        /// SeedSources.
        /// </summary>
        public static IEnumerable<Tuple<string, string>> GetUrl(string name)
        {
            var c = new ConfigService();
            var doc = XDocument.Load(new XmlNodeReader(c.GetKPADApiURLs(Constants.EventId)));
            var result = from item in doc.Descendants("url")
                         where item.Attribute("name").Value.ToLower() == name
                         select new Tuple<string, string>(item.Attribute("priority").Value, item.Attribute("url").Value);

            return result;
        }
    }

}
