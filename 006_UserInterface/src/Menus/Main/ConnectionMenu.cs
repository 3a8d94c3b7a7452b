namespace UserInterface.Menus.Main
{
    public class ConnectionMenu
    {
    }
}
