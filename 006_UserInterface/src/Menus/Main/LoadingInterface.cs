namespace UserInterface.Menus.Main
{
    public class LoadingInterface
    {
        public event System.Action CustomizeMenuLoaded;

        public void StartLoadingInterface(string value0)
        {
        }
    }
}
