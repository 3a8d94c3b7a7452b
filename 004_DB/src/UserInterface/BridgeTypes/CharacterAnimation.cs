namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The home character's animations. The menus ask for some under their own names: those stand for the animation
    /// that the character animator plays (Standing is IDLE, Trigger0..2 are the three exits).
    /// </summary>
    public enum CharacterAnimation
    {
        IDLE,
        STARTCUST,
        ENDCUST,
        EXIT_ONE,
        EXIT_TWO,
        EXIT_THREE,
        IDLE_TO_CHEST,
        CATCH,
        ENTRY,
        IntroRun,
        Shocked,
        Start,
        NEWCHEST,
        Standing = IDLE,
        Trigger0 = EXIT_ONE,
        Trigger1 = EXIT_TWO,
        Trigger2 = EXIT_THREE,
    }
}
