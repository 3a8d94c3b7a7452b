namespace UserInterface.Menus.BallisticBashRoyal
{
    public class BBRoyalManager
    {
        /// <summary>Whether the player came to the royal mode by the route (not from the main menu).</summary>
        public bool CameFromRoute { get; set; }
    }
}
