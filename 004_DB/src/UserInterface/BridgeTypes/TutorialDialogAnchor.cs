namespace UserInterface.BridgeTypes
{
    /// <summary>The point of the tutorial bubble that is placed at the given coordinates.</summary>
    public enum TutorialDialogAnchor
    {
        TopLeft,
        TopCenter,
        TopRight,
        LeftCenter,
        MiddleCenter,
        RightCenter,
        BottomLeft,
        BottomCenter,
        BottomRight,
        TopCentred = TopCenter,
        AnchorToLeft = LeftCenter,
    }
}
