namespace UserInterface.HUD
{
    public class BBRoyalMenu
    {
        public static object rankColor { get; set; }
    }
}
