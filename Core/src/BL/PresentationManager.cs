/*
 * Presentations are read through DataManager and the stored set can be replaced in two steps.
 * Author and presenter link rows are built from each presentation's key lists. A session's
 * presentations are grouped into PresentationTimeslot buckets in time slot order, sorted within
 * each bucket by Order, then Start, then Title.
 */
namespace Core.BL
{
    using System.Collections.Generic;
    using System.Linq;

    using Core.DAL;

    /// <summary>
    /// A time slot paired with its presentations.
    /// </summary>
    public class PresentationTimeslot
    {
        public PresentationTimeslot(TimeSlot timeslot, IEnumerable<Presentation> presentations)
        {
            this.Timeslot = timeslot;
            // The sequence is copied into a new list, so a deferred query passed in runs once here
            // and later changes to its source are not seen.
            this.Presentations = new List<Presentation>(presentations);
        }

        public TimeSlot Timeslot { get; set; }

        public IList<Presentation> Presentations { get; set; }
    }
}

namespace Core.BL.Managers
{
    using System.Collections.Generic;
    using System.Linq;

    using Core.DAL;

    public static class PresentationManager
    {
        /// <summary>
        /// This adds one PresentationAuthor per author key. Presentation 5 with authors [2, 9]
        /// gives (5, 2) and (5, 9).
        /// </summary>
        internal static List<PresentationAuthor> GenerateAuthorsPresentations(IList<Presentation> presentations)
        {
            var list = new List<PresentationAuthor>();
            foreach (var presentation in presentations)
            {
                foreach (var key in presentation.AuthorKeys)
                {
                    list.Add(new PresentationAuthor(presentation.Key, key));
                }
            }

            return list;
        }

        /// <summary>
        /// The same flattening applies to presenter keys, producing PresentationPerson rows.
        /// </summary>
        internal static List<PresentationPerson> GeneratePresentersPresentations(IList<Presentation> presentations)
        {
            var list = new List<PresentationPerson>();
            foreach (var presentation in presentations)
            {
                foreach (var key in presentation.PresenterKeys)
                {
                    list.Add(new PresentationPerson(presentation.Key, key));
                }
            }

            return list;
        }

        internal static void UpdatePresentationData(IList<Presentation> presentations)
        {
            // Deleting first and then saving replaces the stored presentations instead of adding
            // to them.
            DataManager.DeletePresentations();
            DataManager.SavePresentations(presentations);
        }

        public static IList<Presentation> GetPresentations()
        {
            IEnumerable<Presentation> presentations = DataManager.GetPresentations();
            return presentations.ToList();
        }

        public static IList<Presentation> GetPresentationsBySessionKey(int sessionKey, bool getAuthors = false, bool getPresenters = false)
        {
            return DataManager.GetPresentationsBySessionKey(sessionKey, getAuthors, getPresenters);
        }

        public static Presentation GetPresentationWithKey(int key, bool getAuthors = false, bool getPresenters = false)
        {
            return DataManager.GetPresentationWithKey(key, getAuthors, getPresenters);
        }

        public static IList<PresentationTimeslot> GetPresentationTimeslot(int sessionKey)
        {
            // Both flags are true, so authors and presenters are requested along with the
            // session's presentations.
            var presentations = GetPresentationsBySessionKey(sessionKey, true, true);
            // The deferred grouping is materialized here, so it runs once.
            return new List<PresentationTimeslot>(GroupPresentationsByTimeslot(presentations));
        }

        public static IEnumerable<PresentationTimeslot> GroupPresentationsByTimeslot(IList<Presentation> presentations)
        {
            // A null Order counts as short.MaxValue, so presentations without one come after those
            // that have one. Orders 2, null and 1 sort as 1, 2, null, and ties fall back to Start,
            // then Title.
            return from presentation in presentations
                   group presentation by presentation.TimeSlot into timeslot
                   orderby timeslot.Key
                   select new PresentationTimeslot(
                       timeslot.Key,
                       timeslot.OrderBy(eachPresentation => eachPresentation.Order ?? short.MaxValue)
                               .ThenBy(eachPresentation => eachPresentation.Start)
                               .ThenBy(eachPresentation => eachPresentation.Title));
        }
    }
}
