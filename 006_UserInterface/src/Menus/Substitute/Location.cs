namespace UserInterface.Menus.Substitute
{
    /// <summary>The screens a stadium frame is picked for.</summary>
    public enum Location
    {
        SubstituteMenu,
    }
}
