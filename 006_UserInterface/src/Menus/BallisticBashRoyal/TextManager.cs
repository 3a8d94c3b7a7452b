namespace UserInterface.Menus.BallisticBashRoyal
{
    public class TextManager
    {
    }
}
