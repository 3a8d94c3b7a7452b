namespace UserInterface.Core.Game.Enums
{
    /// <summary>Which side of the team a stats section shows: its batters or its pitchers.</summary>
    public enum PlayerType
    {
        BATTER,
        PITCHER,
    }
}
