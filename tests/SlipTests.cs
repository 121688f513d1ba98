/*
 * Further checks on the shared event. It groups presentations and scheduler items into time slots
 * and orders a chairman's sessions. It also deletes single rows by ID, loads an exhibitor document
 * from text and joins names and affiliations.
 */
using System;
using System.Linq;
using Core.BL;
using Core.BL.Managers;
using Core.DAL;
using Xunit;

namespace Tests
{
    public class SlipTests : WithEvent
    {
        [Fact]
        public void EqualTimeSlotsGroupAndSlotsSortByTime()
        {
            var day = new DateTime(2014, 5, 10, 8, 0, 0);
            // Forty ten-minute talks are built in reverse start order, plus talk 40 with the same
            // times as talk 0. Grouping gives forty slots sorted by start, and the first slot
            // holds talks 0 and 40. Equal times share a slot, and input order does not matter.
            var talks = Enumerable.Range(0, 40).Reverse()
                .Select(i => new Presentation { Key = i, Start = day.AddMinutes(10 * i), End = day.AddMinutes(10 * i + 10) })
                .Append(new Presentation { Key = 40, Start = day, End = day.AddMinutes(10) }).ToList();
            var slots = PresentationManager.GroupPresentationsByTimeslot(talks).ToList();
            Assert.Equal(40, slots.Count);
            Assert.Equal(Enumerable.Range(0, 40).Select(i => day.AddMinutes(10 * i)), slots.Select(s => s.Timeslot.StartDate));
            Assert.Equal(2, slots[0].Presentations.Count);

            var items = SchedulerManager.GetScheduler("ana", "secret1").Cast<SchedulerItem>().ToList();
            // Two poster items share one slot in the order shown, while each of the four other
            // items gets a slot of its own.
            var list = SchedulerManager.GroupSchedulerItemsByTimeslot(items);
            Assert.Equal(new[] { "Echo and MRI compared", "Leadless pacing" }, Assert.Single(list.Posters).SchedulerItems.Select(i => i.Description));
            Assert.Equal(new[] { "Cardiac imaging today", "Opening plenary", "Rhythm and rate", "Lunch with the team" },
                list.NonPosters.Select(s => Assert.Single(s.SchedulerItems).Description));
            // Unlike the query test, the keys are not sorted before comparing, so slot order and
            // order within a slot are checked too.
            Assert.Equal(new[] { 101, 102 }, PresentationManager.GetPresentationTimeslot(10).SelectMany(s => s.Presentations).Select(p => p.Key));
        }

        [Fact]
        public void APersonsSessionsComeInChairOrder()
        {
            // The person's sessions come as 11 then 10, not in key order.
            var chairman = DataManager.GetPersonWithKey(5, true);
            Assert.Equal(new[] { 11, 10 }, chairman.Sessions.Select(s => s.Key));
        }

        [Fact]
        public void SingleItemsAreDeletedById()
        {
            var exhibitor = new Exhibitor { Key = 60, Name = "Omega" };
            var person = new Person { Key = 60, LastName = "Omega" };
            var session = new Session { Key = 60 };
            var presentation = new Presentation { Key = 60 };
            DataManager.SaveExhibitor(exhibitor);
            DataManager.SavePerson(person);
            DataManager.SaveSession(session);
            DataManager.SavePresentation(presentation);
            // Deletes use the ID that saving set on each object, and each reports one removed row.
            // Afterwards the session and presentation counts are back to four and eight.
            Assert.Equal(1, DataManager.DeleteExhibitor(exhibitor.ID));
            Assert.Equal(1, DataManager.DeletePerson(person.ID));
            Assert.Equal(1, DataManager.DeleteSession(session.ID));
            Assert.Equal(1, DataManager.DeletePresentation(presentation.ID));
            Assert.Null(DataManager.GetExhibitor(60));
            Assert.Equal(4, DataManager.GetSessions().Count());
            Assert.Equal(8, PresentationManager.GetPresentations().Count);
        }

        [Fact]
        public void UpdateFromFileSavesAnExhibitorsDocument()
        {
            DataManager.DeleteExhibitors();
            var success = false;
            // Success stays false if no finish event arrives, so the assert below also checks that
            // one was raised.
            EventHandler onFinish = (s, e) => success = ((Core.UpdateFinishedEventArgs)e).Success;
            UpdateManager.UpdateFinished += onFinish;
            // True loads the text as an exhibitor document, which reports through UpdateFinished
            // and leaves the four sessions untouched.
            UpdateManager.UpdateFromFile(Env.Data("exhibitors.xml"), true);
            UpdateManager.UpdateFinished -= onFinish;
            Assert.True(success);
            Assert.Equal(2, DataManager.GetExhibitors().Count());
            Assert.Equal(4, DataManager.GetSessions().Count());
        }

        [Fact]
        public void NameListsHaveNoTrailingSeparator()
        {
            // One presenter gives the bare name and affiliation, with no trailing separator.
            var arranged = PresentationManager.GetPresentationWithKey(103, true, true);
            Assert.Equal(("Ana Ruiz", "Hospital del Mar"), (arranged.PresenterNames, arranged.PresenterAffiliations));
            var imaging = PresentationManager.GetPresentationWithKey(101, true, true);
            // Two authors are joined by "; " only between them, so Split gives exactly two parts.
            // The parts are sorted before comparing, so the join order is not checked.
            Assert.Equal(new[] { "Mei Chen", "Élise Östberg" }, imaging.AuthorsNames.Split("; ").OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "Peking Union Hospital", "Uppsala University" }, imaging.AuthorAffiliations.Split("; ").OrderBy(n => n));
        }
    }
}
