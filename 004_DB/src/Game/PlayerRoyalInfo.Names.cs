namespace Game
{
    /// <summary>The entrant's name and avatar path as the royal HUD's battler list reads them.</summary>
    public partial class PlayerRoyalInfo
    {
        public string Name { get { return playerName; } }

        public string Avatar { get { return playerAvatarPath; } }

        // The royal HUD's scoreboard rows read these.
        public string id { get { return playerId; } }

        public string name { get { return playerName; } }

        public string avatar { get { return playerAvatarPath; } }

        /// <summary>The entrant's pass code and nationality (its country's flag), as the match hands them.</summary>
        public string passcode { get; set; }

        public string nationality { get; set; }
    }
}
