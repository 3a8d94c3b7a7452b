namespace DBMeta
{
    /// <summary>Which reward chest a battle gives: the starter chest, the winner's, the upper half's, the rest's; TopTen is one the screens show.</summary>
    public enum BattlePlacementType
    {
        Starter,
        Win,
        TopTen,
        Top,
        Bottom,
        STARTER_REWARD = Starter,
        BattlePlacementTypeTutorial = Starter,
        WINNER = Win,
        Winner = Win,
        Silver = Win,
        TOPTENRANK = TopTen,
        TopHalf = Top,
        TOPHALFRANK = Top,
    }
}
