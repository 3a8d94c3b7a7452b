namespace UserInterface.Menus.TeamStats
{
    public enum SFXType
    {
        LIST_SCROLL,
    }
}
