namespace UserInterface.Menus.Quest
{
    /// <summary>The quest hall's depth layers, back to front (a clip's _zSort is its layer, give or take a few).</summary>
    public enum DepthOrders
    {
        BackgroundZOrder,
        ButtonsBackZOrder,
        ContentParentZOrder,
    }
}
