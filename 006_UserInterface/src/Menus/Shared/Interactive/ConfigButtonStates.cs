namespace UserInterface.Menus.Shared.Interactive
{
    public enum ConfigButtonStates
    {
        ID_SELECTED,
    }
}
