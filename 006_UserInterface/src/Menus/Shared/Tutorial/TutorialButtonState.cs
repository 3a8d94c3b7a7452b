namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>The state of a help page's buttons: Normal while paging, Done once paging ran off an end.</summary>
    public enum TutorialButtonState
    {
        Normal,
        Done
    }
}
