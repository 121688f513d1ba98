/*
 * Link record pairing a presentation key with a person key; the parameterless constructor leaves
 * both at zero.
 */
using Core.BL.Contracts;

namespace Core.BL
{
    public class PresentationPerson : BusinessEntityBasePK
    {
        public int PresentationKey { get; set; }
        public int PersonKey { get; set; }

        public PresentationPerson()
        {
            
        }

        public PresentationPerson(int presentationKey, int personKey)
        {
            PresentationKey = presentationKey;
            PersonKey = personKey;
        }
    }
}
