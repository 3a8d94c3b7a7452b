namespace UserInterface.Menus.BallisticBashRoyal
{
    public class BBRoyalController
    {
        /// <summary>The name of the event that sends the player back to the bush (the royal mode's lobby).</summary>
        public const string GoToBush = "GoToBush";
    }
}
