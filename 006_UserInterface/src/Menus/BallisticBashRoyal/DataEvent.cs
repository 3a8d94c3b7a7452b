namespace UserInterface.Menus.BallisticBashRoyal
{
    public class DataEvent
    {
    }
}
