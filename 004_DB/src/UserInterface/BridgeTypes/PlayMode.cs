namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// How a match starts. The game hosts (Host), joins through online matchmaking (LanJoin) or plays alone
    /// (SinglePlayer); the home menu's battle (Normal) and the cheats' MatchMaking join, the first battle (PvE_Play) and
    /// the cheats' Offline play alone, and the cheats' LocalServer hosts.
    /// </summary>
    public enum PlayMode
    {
        Host,
        LanJoin,
        SinglePlayer,
        Normal = LanJoin,
        MatchMaking = LanJoin,
        PvE_Play = SinglePlayer,
        Offline = SinglePlayer,
        LocalServer = Host,
    }
}
