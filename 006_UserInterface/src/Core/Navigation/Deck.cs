/*
 * Exposes an untyped database property alongside AttachToDB and CreatePool. Both methods take a
 * database, and CreatePool returns a Pool of DB.Athlete.
 */
namespace UserInterface.Core.Navigation
{
    public class Deck
    {
        public void AttachToDB(object database)
        {
        }

        public Pool<DB.Athlete> CreatePool(object database)
        {
            return default;
        }

        public object database { get; set; }
    }
}
