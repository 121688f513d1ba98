/*
 * A link row pairs a presentation key with a person key and is stored under an auto-increment ID.
 * The parameterless constructor lets rows be created without arguments, as generic SQLite-net
 * reads need.
 */
namespace Core.BL
{
    using Core.BL.Contracts;
    using SQLite;

    public class PresentationAuthor : BusinessEntityBasePK
    {
        public int PresentationKey { get; set; }

        public int PersonKey { get; set; }

        public PresentationAuthor()
        {
        }

        public PresentationAuthor(int presentationKey, int personKey)
        {
            this.PresentationKey = presentationKey;
            this.PersonKey = personKey;
        }
    }
}
