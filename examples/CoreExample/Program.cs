// Loads the event from the servers named by SOLTETOR_CONFIG_URL (the conference server stand-in)
// and prints what a few managers give. Usage: CoreExample [username password]
using System;
using System.Linq;
using Core;
using Core.BL.Managers;
using Core.DAL;

// Both events share this one handler, which casts the args to UpdateFinishedEventArgs; an event
// raised with any other args type would make the cast throw.
EventHandler finished = (s, e) =>
    Console.WriteLine("{0} update finished, success: {1}", ((UpdateFinishedEventArgs)e).UpdateType, ((UpdateFinishedEventArgs)e).Success);
// The handlers are attached before the update calls, so a finish raised while those calls run is
// still printed.
UpdateManager.UpdateFinished += finished;
UpdateManager.UpdateExhibitorsFinished += finished;
UpdateManager.UpdateConference();
UpdateManager.UpdateExhibitors();

Console.WriteLine("Days: " + string.Join(", ", DaysManager.GetDays().Select(d => d.ToString("yyyy-MM-dd"))));
Console.WriteLine("Rooms: " + string.Join(", ", RoomManager.GetRooms().Select(r => r.Description)));
Console.WriteLine("Sessions of day 1:");
foreach (var session in DataManager.GetSessions(day: 1))
    Console.WriteLine("  {0:HH:mm} {1} ({2}, {3})", session.Start, session.Title, session.TypeDescription, session.RoomDescription);
Console.WriteLine("Persons: " + string.Join(", ", PersonManager.GetPersons().Select(p => p.FullName)));
foreach (var topic in TopicManager.GetTopics())
    Console.WriteLine("Topic {0}: subtopics {1}; posters {2}", topic.Description,
        string.Join(", ", TopicManager.GetSubtopics(topic.Key).Select(t => t.Description)),
        string.Join(", ", TopicManager.GetPresentationsByTopic(topic.Key).Select(p => p.PosterBoardNumber + " " + p.Title)));

// Exactly two arguments are taken as the username and password; any other count falls back to the
// built-in demo account.
var user = args.Length == 2 ? args : new[] { "ana", "secret1" };
// The cast to object lets ?? replace a null token with the text, because a long? and a string have
// no common type.
Console.WriteLine("Login of {0}: token {1}", user[0], (object)LoginManager.Login(user[0], user[1]) ?? "none, refused");
var scheduler = SchedulerManager.GroupSchedulerItemsByTimeslot(SchedulerManager.GetScheduler(user[0], user[1]));
// A null grouping ends the program without printing any timeslots.
if (scheduler == null)
    return;
// Non-poster timeslots print first, then poster timeslots, each with its items' descriptions
// joined by semicolons.
foreach (var slot in scheduler.NonPosters.Concat(scheduler.Posters))
    Console.WriteLine("  {0}: {1}", slot.Timeslot, string.Join("; ", slot.SchedulerItems.Select(i => i.Description)));
