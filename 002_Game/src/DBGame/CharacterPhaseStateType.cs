namespace DBGame
{
    public enum CharacterPhaseStateType
    {
        Game,
        Alive,
        Dead,
        Victory,
    }
}
