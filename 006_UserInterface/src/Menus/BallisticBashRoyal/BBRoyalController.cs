namespace UserInterface.Menus.BallisticBashRoyal
{
    public class BBRoyalController
    {
        public static object GoToBush { get; set; }
    }
}
