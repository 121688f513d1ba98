/*
 * Reads persons from the data layer and returns them filtered, deduplicated and sorted by name. It
 * can also replace the stored persons with a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL.Comparers;
using Core.DAL;

namespace Core.BL.Managers
{
    public static class PersonManager
    {
        #region Store Person Data
        /// <summary>
        /// Deletes every stored person before saving the given list, so the list replaces the
        /// stored persons and is not merged with them.
        /// </summary>
        internal static void UpdatePersonData(IList<Person> persons)
        {
            Core.DAL.DataManager.DeletePersons();
            Core.DAL.DataManager.SavePersons(persons);
        }
        #endregion

        public static IList<Person> GetPersons(PersonTypes personType)
        {
            IEnumerable<Person> persons = DataManager.GetPersons(personType);

            // Drops persons whose first and last names are both blank and removes duplicates as
            // PersonEqualityComparer defines them. Then sorts by last name, and by first name
            // within the same last name.
            var personList = persons.Where(p => !String.IsNullOrWhiteSpace(p.FirstName) || !String.IsNullOrWhiteSpace(p.LastName))
                .Distinct(new PersonEqualityComparer())
                .OrderBy(p => p.LastName)
                .ThenBy(p => p.FirstName).ToList();

            return personList;
        }

        public static IList<Person> GetPersons()
        {
            IEnumerable<Person> persons = DataManager.GetPersons();

            // Same filtering, deduplication and ordering as the overload above, applied to all
            // persons.
            var personList = persons.Where(p => !String.IsNullOrWhiteSpace(p.FirstName) || !String.IsNullOrWhiteSpace(p.LastName))
                .Distinct(new PersonEqualityComparer())
                .OrderBy(p => p.LastName)
                .ThenBy(p => p.FirstName).ToList();

            return personList;
        }

        public static Person GetPersonWithKey(int personKey)
        {
            return Core.DAL.DataManager.GetPersonWithKey(personKey, false, false, false);
        }
    }
}
