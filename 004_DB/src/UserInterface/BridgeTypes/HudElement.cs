namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The HUD's parts that the game shows, hides or fills. The game's Sponsor and HUD_PANEL_BR_SPONSORED_PLAYER are the
    /// spectator HUD's sponsored-player hint.
    /// </summary>
    public enum HudElement
    {
        Abilities,
        ActionButtonsGroup,
        BottomLeft,
        BottomMiddle,
        BottomRight,
        BtnRotatePowerup,
        CallToAction,
        Consumable,
        ControlButton,
        Counters,
        Currency,
        DamageMarkers,
        DamageMeter,
        Feedback,
        HealthMarkers,
        HealthMeter,
        InteractionMarker,
        JumpButton,
        KillFeed,
        Minimap,
        Pause,
        Quit,
        SafeZone,
        SafeZoneDirection,
        SoundMarkers,
        Spectator,
        SponsoredPlayerHint,
        StartLobbyButton,
        StartMatchButton,
        Thumbstick,
        Tool,
        TruceButton,
        UseSponsorItem,
        Weapon,
        Weaponstatsbox,
        Sponsor = SponsoredPlayerHint,
        HUD_PANEL_BR_SPONSORED_PLAYER = SponsoredPlayerHint,
    }
}
