namespace UserInterface.Menus.Quest
{
    public enum SeasonGoalType
    {
        NORMAL,
        SKIP,
        SPECIAL,
        TROPHY,
    }
}
