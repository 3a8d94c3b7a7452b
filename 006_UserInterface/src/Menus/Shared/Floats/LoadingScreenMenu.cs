namespace UserInterface.Menus.Shared.Floats
{
    public class LoadingScreenMenu
    {
    }
}
