namespace UserInterface.HUD
{
    /// <summary>Where a HUD message stands: not set up yet, on screen, or hidden.</summary>
    public enum MessageState
    {
        Uninitialized,
        Visible,
        Hidden,
    }
}
