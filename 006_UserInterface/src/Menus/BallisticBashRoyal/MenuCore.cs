namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MenuCore
    {
    }
}
