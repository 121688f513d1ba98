namespace Core.BL.Managers
{
    using System.Collections.Generic;

    public static class SessionManager
    {
        /// <summary>
        /// One SessionPerson row per session and chairman, keeping the chairman's order.
        /// </summary>
        internal static List<SessionPerson> GenerateKeysAndPersons(IList<Session> sessions)
        {
            var list = new List<SessionPerson>();
            foreach (var session in sessions)
            {
                foreach (var chairman in session.ChairmenKeys)
                {
                    list.Add(new SessionPerson(session.Key, chairman.Key, chairman.Order));
                }
            }

            return list;
        }

        /// <summary>
        /// One SessionPresentation row per session and presentation key pair.
        /// </summary>
        internal static List<SessionPresentation> GenerateKeysAndPresentations(IList<Session> sessions)
        {
            var list = new List<SessionPresentation>();
            foreach (var session in sessions)
            {
                foreach (var key in session.PresentationKeys)
                {
                    list.Add(new SessionPresentation(key, session.Key));
                }
            }

            return list;
        }
    }
}
