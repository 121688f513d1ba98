/*
 * Exercises the core managers in-process against the one database Env fills from the local server.
 * It covers updates and the events they raise, the login and scheduler services, and queries over
 * sessions, presentations, persons, rooms, topics, days, properties and exhibitors. It also saves
 * and deletes single rows. Every class shares that database, and many asserts count rows (four
 * sessions, eight presentations). Tests that add rows therefore reload the conference or delete
 * what they added before they end. Parallel runs are off for the assembly, so these changes never
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Core;
using Core.BL;
using Core.BL.Managers;
using Core.com.brilelin.apple;
using Core.DAL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Checks the update entry points by the start and finish events they raise and by the data
    /// they leave behind.
    /// </summary>
    public class UpdateTests : WithEvent
    {
        /// <summary>
        /// Handlers go on both the conference and the exhibitor start and finish events, so any
        /// kind of update is seen. Every finish argument is returned in order. The finally removes
        /// the handlers even when the update throws, so none stay on the static events for later
        /// tests. Exactly one start event must have been raised; checking the finish list is left
        /// to the caller.
        /// </summary>
        static List<UpdateFinishedEventArgs> Watch(Action update)
        {
            var finished = new List<UpdateFinishedEventArgs>();
            var started = 0;
            EventHandler onStart = (s, e) => started++;
            EventHandler onFinish = (s, e) => finished.Add((UpdateFinishedEventArgs)e);
            UpdateManager.UpdateStarted += onStart;
            UpdateManager.UpdateFinished += onFinish;
            UpdateManager.UpdateExhibitorsStarted += onStart;
            UpdateManager.UpdateExhibitorsFinished += onFinish;
            try { update(); }
            finally
            {
                UpdateManager.UpdateStarted -= onStart; UpdateManager.UpdateFinished -= onFinish;
                UpdateManager.UpdateExhibitorsStarted -= onStart; UpdateManager.UpdateExhibitorsFinished -= onFinish;
            }
            Assert.Equal(1, started);
            return finished;
        }

        [Fact]
        public void UpdateConferenceLoadsTheFeed()
        {
            // The finish argument and the updating flag are checked right after the call returns.
            var finished = Watch(UpdateManager.UpdateConference);
            Assert.Equal(UpdateType.Conference, Assert.Single(finished).UpdateType);
            Assert.True(finished[0].Success);
            Assert.False(UpdateManager.IsUpdating);
            Assert.True(UpdateManager.HasDataAlready);
            Assert.Equal(4, DataManager.GetSessions().Count());
        }

        [Fact]
        public void BackupUrlsServeWhenThePrimaryIsDown()
        {
            // Starts a second server whose primary addresses answer 503 and points the config
            // variable at it. Feed, exhibitor, login and scheduler calls must all succeed through
            // the backup addresses. That server keeps running for the rest of the run.
            Environment.SetEnvironmentVariable("SOLTETOR_CONFIG_URL", Env.ConfigUrl(Env.StartServer(true)));
            try
            {
                Assert.True(Assert.Single(Watch(UpdateManager.UpdateConference)).Success);
                Assert.True(Assert.Single(Watch(UpdateManager.UpdateExhibitors)).Success);
                Assert.Equal(4711, LoginManager.Login("ana", "secret1"));
                Assert.Equal(6, SchedulerManager.GetScheduler("ana", "secret1").Count);
            }
            finally
            {
                // Restored in finally, so later tests use the first server even after a failed
                // assert.
                Environment.SetEnvironmentVariable("SOLTETOR_CONFIG_URL", Env.ConfigUrl(Env.Port));
            }
        }

        [Fact]
        public void UpdateExhibitorsLoadsTheExhibitorsFeed()
        {
            // Exhibitors are cleared first, so the names checked afterwards come from this update
            // alone. Acknowledgments are not listed by GetExhibitors, so only two names appear.
            DataManager.DeleteExhibitors();
            var finished = Watch(UpdateManager.UpdateExhibitors);
            Assert.Equal(UpdateType.Exhibitors, Assert.Single(finished).UpdateType);
            Assert.True(finished[0].Success);
            Assert.False(UpdateManager.IsUpdatingExhibitors);
            Assert.Equal(new[] { "3M Health", "Acme Medical" }, DataManager.GetExhibitors().Select(e => e.Name));
        }

        [Fact]
        public void UpdateFromFileSavesAConferenceDocument()
        {
            // Rooms are deleted first. The conference document is then passed as text and must
            // bring the three rooms back under the SeedData update type.
            DataManager.DeleteRooms();
            var finished = Watch(() => UpdateManager.UpdateFromFile(Env.Data("conference.xml")));
            Assert.Equal(UpdateType.SeedData, Assert.Single(finished).UpdateType);
            Assert.True(finished[0].Success);
            Assert.Equal(3, RoomManager.GetRooms().Count);
        }

        [Fact]
        public void AFailedUpdateFailsPlainlyAndKeepsTheStoredData()
        {
            // Session keys and exhibitor names are recorded first. Each failure below must leave
            // them unchanged.
            var sessions = DataManager.GetSessions().Select(s => s.Key).ToList();
            var exhibitors = DataManager.GetExhibitors().Select(e => e.Name).ToList();
            // A truncated document, then text that is not XML passed as an exhibitor document
            // (second argument true). Each must finish with Success false and the updating flag
            // cleared.
            Assert.False(Assert.Single(Watch(() => UpdateManager.UpdateFromFile("<Event><oops"))).Success);
            Assert.False(UpdateManager.IsUpdating);
            Assert.False(Assert.Single(Watch(() => UpdateManager.UpdateFromFile("not xml", true))).Success);
            Assert.False(UpdateManager.IsUpdating);
            var broken = new Event();
            // A session with null chair keys makes SaveToDatabase return false instead of
            // throwing.
            broken.Sessions.Add(new Session { Key = 70, ChairmenKeys = null });
            Assert.False(UpdateManager.SaveToDatabase(broken));
            Assert.Equal(sessions, DataManager.GetSessions().Select(s => s.Key));
            Assert.Equal(exhibitors, DataManager.GetExhibitors().Select(e => e.Name));
        }

        [Fact]
        public void AnUnknownEventIdGetsAFault()
        {
            // The server answers a SOAP fault for any event id other than its own, and the client
            // raises it as FaultException.
            Assert.Throws<FaultException>(() => new ConfigService().GetKPADApiURLs(1));
        }
    }

    /// <summary>
    /// Calls the login and scheduler services through their managers with right and wrong
    /// credentials.
    /// </summary>
    public class ServiceTests : WithEvent
    {
        [Fact]
        public void LoginGivesTheUsersTokenOrNull()
        {
            Assert.Equal(4712, LoginManager.Login("mei", "secret2"));
            // A wrong password gives null, where the server returns a nil result.
            Assert.Null(LoginManager.Login("mei", "secret1"));
        }

        [Fact]
        public void SchedulerSplitsPostersFromTheRest()
        {
            // Wrong credentials give null here too, although the server answers them with a fault.
            Assert.Null(SchedulerManager.GetScheduler("mei", "wrong"));
            var items = SchedulerManager.GetScheduler("mei", "secret2");
            var list = SchedulerManager.GroupSchedulerItemsByTimeslot(items.Cast<SchedulerItem>().ToList());
            var poster = Assert.Single(list.Posters);
            Assert.Equal(new DateTime(2014, 5, 11, 10, 0, 0), poster.Timeslot.StartDate);
            Assert.Equal("Strain in young athletes", Assert.Single(poster.SchedulerItems).Description);
            Assert.Equal("Closing remarks", Assert.Single(Assert.Single(list.NonPosters).SchedulerItems).Description);
        }
    }

    public class QueryTests : WithEvent
    {
        [Fact]
        public void PersonsAreListedByTypeAndName()
        {
            // Both lists come by last name (C before R, B before O). PersonTypes combines as
            // flags: speaker or author gives three of the five persons.
            Assert.Equal(new[] { "Mei Chen", "Ana Ruiz" }, PersonManager.GetPersons(PersonTypes.Speaker).Select(p => p.FullName));
            Assert.Equal(new[] { "Lars Berg", "Sean O'Brien" }, PersonManager.GetPersons(PersonTypes.Chairman).Select(p => p.FullName));
            Assert.Equal(5, PersonManager.GetPersons().Count);
            Assert.Equal(3, PersonManager.GetPersons(PersonTypes.Speaker | PersonTypes.Author).Count);
            var elise = PersonManager.GetPersonWithKey(2);
            // Person 2's last name starts with an accented letter that normalizes to plain O.
            Assert.Equal("O", elise.LastNameInitialNormalized);
            var mei = DataManager.GetPersonWithKey(4, false, true, true);
            Assert.Equal(new[] { 101, 102, 202, 203 }, mei.Abstracts.Select(p => p.Key).OrderBy(k => k));
            Assert.Equal(new[] { 102, 104 }, mei.Presentations.Select(p => p.Key).OrderBy(k => k));
            // An unknown key gives null even with every flag set.
            Assert.Null(DataManager.GetPersonWithKey(999, true, true, true));
        }

        [Fact]
        public void BlankRoomDescriptionsReadTBA()
        {
            // Room 3 has a blank description and reads as TBA, both in the list and by key.
            Assert.Equal(new[] { "Hall A", "Room B", "TBA" }, RoomManager.GetRooms().Select(r => r.Description));
            Assert.Equal("TBA", RoomManager.GetRoom(3).Description);
            Assert.Equal("Room B", RoomManager.GetRoom(2).Description);
        }

        [Fact]
        public void TopicsHoldSubtopicsAndPostersByBoardNumber()
        {
            var topic = Assert.Single(TopicManager.GetTopics());
            Assert.Equal("Cardiology", topic.Description);
            Assert.Equal(new[] { "Imaging", "Devices" }, TopicManager.GetSubtopics(topic.Key).Select(t => t.Description));
            Assert.True(TopicManager.GetTopicByKey(2).IsSubtopic);
            // Board numbers sort as numbers: 9, 10, 12, where text order would put "10" first.
            Assert.Equal(new[] { "9", "10", "12" }, TopicManager.GetPresentationsByTopic(1).Select(p => p.PosterBoardNumber));
            DataManager.SavePresentation(new Presentation { Key = 204, PosterBoardNumber = "9", SearchDestination = SearchDestination.Posters });
            DataManager.SavePresentation(new Presentation { Key = 205, SearchDestination = SearchDestination.Posters });
            DataManager.SaveSessionPresentations(new[] { new SessionPresentation(204, 12), new SessionPresentation(205, 12) });
            DataManager.SaveTopicPresentations(new[] { new TopicPresentation(1, 204), new TopicPresentation(1, 205) });
            // The added presentations are linked through session 12 and topic 1. One with no board
            // number comes first as null, and the two nines sit together.
            Assert.Equal(new[] { null, "9", "9", "10", "12" }, TopicManager.GetPresentationsByTopic(1).Select(p => p.PosterBoardNumber));
            // Reloads the feed, so tests that run later count the event's rows again.
            UpdateManager.UpdateConference();
        }

        [Fact]
        public void PresentationsComeWithTheirSessionRoomAndPeople()
        {
            Assert.Equal(8, PresentationManager.GetPresentations().Count);
            // Session 10 holds 101 and 102, in that order.
            Assert.Equal(new[] { 101, 102 }, PresentationManager.GetPresentationsBySessionKey(10).Select(p => p.Key));
            var presentation = PresentationManager.GetPresentationWithKey(101, true, true);
            // Loaded with both flags, room, session and topic come as description text.
            Assert.Equal(("Hall A", "Opening plenary", "Cardiology"), (presentation.Room, presentation.Session, presentation.Topic));
            Assert.Equal("Ana Ruiz", Assert.Single(presentation.Presenters).FullName);
            Assert.Equal(2, presentation.Authors.Count);
            Assert.Null(PresentationManager.GetPresentationWithKey(999));
            // The slots for session 10 together hold both of its presentations.
            var slots = PresentationManager.GetPresentationTimeslot(10);
            Assert.Equal(new[] { 101, 102 }, slots.SelectMany(s => s.Presentations).Select(p => p.Key).OrderBy(k => k));
        }

        [Fact]
        public void SessionsAreFoundByDayHallDateAndKey()
        {
            Assert.Equal(4, DataManager.GetSessions().Count());
            // Day 1 is the first event day. A hall filter and a day filter each single out session
            // 13.
            Assert.Equal(new[] { 10, 11 }, DataManager.GetSessions(day: 1).Select(s => s.Key));
            Assert.Equal(new[] { 13 }, DataManager.GetSessions(day: 2).Select(s => s.Key));
            Assert.Equal(new[] { 13 }, DataManager.GetSessions(hall: 3).Select(s => s.Key));
            // A date with a time of day picks out session 11 alone, so the time takes part in the
            // match.
            Assert.Equal(new[] { 11 }, DataManager.GetSessions(date: new DateTime(2014, 5, 10, 10, 0, 0)).Select(s => s.Key));
            var session = DataManager.GetSessionWithKey(10);
            Assert.Equal(("Plenary", "Hall A"), (session.TypeDescription, session.RoomDescription));
            // Chairmen keep their stored order here rather than name order.
            Assert.Equal(new[] { "Sean O'Brien", "Lars Berg" }, session.Chairmen.Select(p => p.FullName));
            // Each chair gives "name, country"; chairs are joined by a semicolon with no space.
            Assert.Equal("Sean O'Brien, Ireland;Lars Berg, Norway", session.ChairmenNames);
            Assert.Equal(new[] { 101, 102 }, session.Presentations.Select(p => p.Key));
            Assert.Equal("Heart failure & devices", DataManager.GetSessionWithKey(11).Title);
        }

        [Fact]
        public void DaysRunFromTheStartOrAGivenDate()
        {
            // Four days, the first being the event's first day; given a date, the list starts at
            // that date instead.
            Assert.Equal(4, DaysManager.GetDays().Count);
            Assert.Equal(new DateTime(2014, 5, 10), DaysManager.GetDays()[0]);
            Assert.Equal(new DateTime(2014, 5, 12), DaysManager.GetDays(new DateTime(2014, 5, 12)).First());
        }

        [Fact]
        public void EventPropertiesAndStaticDataAreStored()
        {
            var properties = EventManager.GetEventProperties().ToDictionary(p => p.PropertyName, p => p.PropertyValue);
            // Property values are text, so the flag reads as the string "true".
            Assert.Equal("true", properties["slidesenabled"]);
            Assert.Equal("FavoritesManager", properties["modules"]);
            Assert.Equal(1, Assert.Single(StaticDataManager.GetStaticData()).Key);
            Assert.NotNull(StaticDataManager.GetStaticDataByKey(1));
            Assert.Null(StaticDataManager.GetStaticDataByKey(2));
        }

        [Fact]
        public void ExhibitorsKeepAcknowledgmentsApart()
        {
            // Acknowledgments are stored with the exhibitors: GetExhibitors leaves them out, but a
            // lookup by name still finds them.
            Assert.DoesNotContain(DataManager.GetExhibitors(), e => e.IsAcknowledgment);
            Assert.Equal("Acme Medical", DataManager.GetExhibitor(1).Name);
            var vienna = DataManager.GetExhibitorWithName("City of Vienna");
            Assert.True(vienna.IsAcknowledgment);
            // Index is text, "1" for the exhibitor whose name starts with a digit.
            Assert.Equal("1", DataManager.GetExhibitorWithName("3M Health").Index);
        }
    }

    /// <summary>
    /// Saves, reads and deletes rows directly through DataManager; each test removes or reloads
    /// what it added.
    /// </summary>
    public class StorageTests : WithEvent
    {
        [Fact]
        public void TweetsAndNewsAreSavedReadAndDeleted()
        {
            DataManager.SaveTweets(new[] { new Twitter { Key = 1, Date = new DateTime(2014, 5, 10) }, new Twitter { Key = 2, Date = new DateTime(2014, 5, 11) } });
            // Tweets come newest first: key 2 before key 1.
            Assert.Equal(new[] { 2, 1 }, DataManager.GetTweets().Select(t => t.Key));
            Assert.Equal(new DateTime(2014, 5, 10), DataManager.GetTweet(1).Date);
            DataManager.DeleteTweets();
            Assert.Empty(DataManager.GetTweets());

            var older = new RSSEntry { Published = new DateTime(2014, 5, 1) };
            DataManager.SaveNews(new[] { older, new RSSEntry { Published = new DateTime(2014, 5, 2) } });
            Assert.Equal(new DateTime(2014, 5, 2), DataManager.GetNews().First().Published);
            // Saving must fill in ID on the entry object, since the lookup uses it afterwards.
            Assert.Equal(older.Published, DataManager.GetNews(older.ID).Published);
            DataManager.DeleteNews();
            Assert.Empty(DataManager.GetNews());
        }

        [Fact]
        public void SingleItemsAreSavedAndUpdated()
        {
            var exhibitor = new Exhibitor { Key = 50, Name = "Zeta Labs" };
            DataManager.SaveExhibitor(exhibitor);
            exhibitor.Name = "Zeta Labs GmbH";
            // A second save of the same object returns the same ID and updates the row instead of
            // adding one.
            Assert.Equal(exhibitor.ID, DataManager.SaveExhibitor(exhibitor));
            Assert.Equal("Zeta Labs GmbH", DataManager.GetExhibitor(50).Name);
            DataManager.SavePerson(new Person { Key = 50, FirstName = "Zoe", LastName = "Zed" });
            DataManager.SaveSession(new Session { Key = 50, Title = "Extra" });
            DataManager.SavePresentation(new Presentation { Key = 50, Title = "Extra talk" });
            // One added session makes four into five; one added presentation makes eight into
            // nine.
            Assert.Equal(5, DataManager.GetSessions().Count());
            Assert.Equal(9, PresentationManager.GetPresentations().Count);
            // The reload and the exhibitor delete leave the shared data as the later row counts
            // expect.
            UpdateManager.UpdateConference();
            DataManager.DeleteExhibitor(exhibitor.ID);
        }
    }
}
