namespace UserInterface.BridgeTypes
{
    /// <summary>The battle screens that the game asks GameRoot to show; Player and Spectator are the two HUDs.</summary>
    public enum MenuType
    {
        Results       = 0,
        Pause         = 1,
        PlayerHUD     = 2,
        SpectatorHUD  = 3,
        Victory       = 4,
        Player        = PlayerHUD,
        Spectator     = SpectatorHUD,
        // The baseball HUD's names (HUD/HUDHRMenu): the pause menu, the FTUE's menus
        PAUSE_MENU    = Pause,
        FTUE_MENU     = 5,
        EMBEDDED_FTUE_MENU = 6,
        FTUE_END_MENU = 7,
        // The royal HUD's level bands (HUD/HUDBBRoyalMenu)
        BR_LEVEL_28_TO_37 = 8,
        BR_LEVEL_38_TO_47 = 9,
        BR_LEVEL_48_PLUS = 10,
    }
}
