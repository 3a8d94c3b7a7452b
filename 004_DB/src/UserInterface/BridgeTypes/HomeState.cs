namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// What the home scene shows. The home menu's Normal is the scene's Default, and InBattle (the first battle leaving
    /// home) its Battle; the other screens' states only pick their camera.
    /// </summary>
    public enum HomeState
    {
        Default,
        Battle,
        Post_Battle_Result,
        Post_Battle_Awards,
        OutOfMatches,
        OpenChest,
        ChestInfo,
        Container,
        Event,
        Settings,
        Normal = Default,
        InBattle = Battle,
    }
}
