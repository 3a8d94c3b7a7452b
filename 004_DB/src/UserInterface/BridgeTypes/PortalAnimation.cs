namespace UserInterface.BridgeTypes
{
    /// <summary>The home portal's animations; Active opens it and Hide closes it.</summary>
    public enum PortalAnimation
    {
        Open,
        Close,
        Idle,
        Hold,
        ActiveIdle,
        ActiveFront,
        Active = Open,
        Hide = Close,
    }
}
