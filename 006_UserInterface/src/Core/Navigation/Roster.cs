/*
 * Offers CreatePool, which takes an untyped database and returns a Pool of DB.Athlete.
 */
namespace UserInterface.Core.Navigation
{
    public class Roster
    {
        public Pool<DB.Athlete> CreatePool(object database)
        {
            return default;
        }
    }
}
