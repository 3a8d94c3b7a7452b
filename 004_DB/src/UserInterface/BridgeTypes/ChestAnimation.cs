namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// A chest's animations. GoToOpenState (the chest info screen) is the chest animator's Selected, Open is its
    /// Opening and NEW its New.
    /// </summary>
    public enum ChestAnimation
    {
        None,
        DeliveryStart,
        DockingStart,
        SitOn1,
        SitOn2,
        SitOn3,
        Opening,
        Leaving,
        New,
        Selected,
        MOVE_TO_DOCK,
        DOCKED,
        STATIC_LOCK,
        STATIC_UNLOCK,
        STATIC_READY,
        STATIC_EMPTY,
        OPEN,
        GoToOpenState = Selected,
        Open = Opening,
        NEW = New,
    }
}
