namespace UserInterface.BridgeTypes
{
    /// <summary>The money bot's animations; Shocked is its Startle and NormalIdle1 its Idle.</summary>
    public enum MoneyBotAnimation
    {
        Idle,
        ChestDrop,
        Jostle,
        Startle,
        Spin1,
        Spin2,
        ScrutiniseCharacter,
        ScrutiniseChest,
        PortalExit1,
        PortalExit2,
        InRun,
        TextEntry,
        STATIC_NEW_CHEST,
        NormalPoint,
        EnergyTrigger,
        ProgressFillTrigger,
        Shocked = Startle,
        NormalIdle1 = Idle,
    }
}
