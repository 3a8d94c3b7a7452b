namespace Game
{
    /// <summary>
    /// The game's events, as the managers and listeners name them: compared by order (the menu events lie from
    /// BackMenu to NavigateSubGroup), parsed from and sent as their names.
    /// </summary>
    public enum GameEvent
    {
        None,
        BackMenu,
        NavigateSubGroup,
        OnGameSparksLoginComplete,
        OnGameSparksLoginFailure,
        BallInBatReady,
        BatSwingRecieved,
        BuntStartRecieved,
        ShakeCamera,
        ProfileReloaded,
        ProfileVersionDiff,
        PerkChange,
        PFTUE_SEQUENCE_BIG_HIT,
        OnAthletePositionAdjustmentFinished,
        // The substitute menu (006) listens for it: a pitcher was swapped.
        AthletesSubstituted,
    }
}
