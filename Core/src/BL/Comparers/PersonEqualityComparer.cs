namespace Core.BL.Comparers
{
    using System.Collections.Generic;

    /// <summary>
    /// Two rows with the same Key are the same person.
    /// </summary>
    public class PersonEqualityComparer : IEqualityComparer<Person>
    {
        public bool Equals(Person x, Person y)
        {
            return x.Key == y.Key;
        }

        public int GetHashCode(Person person)
        {
            return person.Key;
        }
    }
}
