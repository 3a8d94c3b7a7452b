namespace DBGame
{
    public enum CharacterPhaseStateType
    {
        Game,
    }
}
