namespace UserInterface.HUD
{
    /// <summary>
    /// The steal button's state as the batting controls report it: the home-run HUD plays its sound by the first
    /// three, the royal HUD swaps the runners on the last two.
    /// </summary>
    public enum StealBaseState
    {
        Initial,
        Active,
        Forbidden,
        SwapLeft,
        SwapRight,
    }
}
