/*
 * Link row pairing a session key with a person key and an optional order; one constructor leaves
 * all three at their defaults, the other sets them together.
 */
using Core.BL.Contracts;

namespace Core.BL
{
    public class SessionPerson : BusinessEntityBasePK
    {
        public int SessionKey { get; set; }

        public int PersonKey { get; set; }

        public short? Order { get; set; }

        public SessionPerson()
        {
        }

        public SessionPerson(int sessionKey, int personKey, short? order)
        {
            SessionKey = sessionKey;
            PersonKey = personKey;
            Order = order;
        }

    }
}
