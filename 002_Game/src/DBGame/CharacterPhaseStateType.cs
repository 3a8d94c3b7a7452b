namespace DBGame
{
    /// <summary>The phases of a player's life in a match; a player starts the game Alive.</summary>
    public enum CharacterPhaseStateType
    {
        Alive,
        Dead,
        Victory,
        Game = Alive,
    }
}
