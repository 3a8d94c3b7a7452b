namespace UserInterface.Menus.Quest
{
    /// <summary>A goal's season kind: the season goals (SPECIAL, TROPHY) lie strictly between NORMAL and SKIP.</summary>
    public enum SeasonGoalType
    {
        NORMAL,
        SPECIAL,
        TROPHY,
        SKIP,
    }
}
