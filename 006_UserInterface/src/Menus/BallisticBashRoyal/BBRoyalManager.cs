namespace UserInterface.Menus.BallisticBashRoyal
{
    public class BBRoyalManager
    {
    }
}
