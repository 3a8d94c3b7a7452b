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
    }
}
