namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MenuTabContainer
    {
    }
}
