/*
 * Starts loading an interface by string name and declares an event that carries a DB club ID.
 */
namespace UserInterface.Menus.Main
{
    public class LoadingInterface
    {
        public event System.Action<DB.Club.ID> CustomizeMenuLoaded;

        public void StartLoadingInterface(string value0)
        {
        }
    }
}
