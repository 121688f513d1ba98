/*
 * Three kinds of update: the seed data, the conference and the exhibitors.
 */
namespace Core
{
    public enum UpdateType
    {
        SeedData,
        Conference,
        Exhibitors
    }
}
