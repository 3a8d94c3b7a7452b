namespace UserInterface.HUD
{
    /// <summary>The steal button's state as the batting controls report it (HUD/HUDHRMenu plays its sound by it).</summary>
    public enum StealBaseState
    {
        Initial,
        Active,
        Forbidden,
    }
}
