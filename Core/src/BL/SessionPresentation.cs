/*
 * Link record pairing a presentation key with a session key; the parameterless constructor leaves
 * both keys at zero.
 */
using Core.BL.Contracts;

namespace Core.BL
{
    public class SessionPresentation : BusinessEntityBasePK
    {
        public int PresentationKey { get; set; }
        public int SessionKey { get; set; }

        public SessionPresentation()
        {
            
        }

        public SessionPresentation(int presentationKey, int sessionKey)
        {
            PresentationKey = presentationKey;
            SessionKey = sessionKey;
        }
    }
}
