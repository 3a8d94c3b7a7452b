namespace UserInterface.Core.Navigation
{
    public class Roster
    {
        public Pool CreatePool(object database)
        {
            return default;
        }
    }
}
