namespace Game
{
    /// <summary>The entrant's name and avatar path as the royal HUD's battler list reads them.</summary>
    public partial class PlayerRoyalInfo
    {
        public string Name { get { return playerName; } }

        public string Avatar { get { return playerAvatarPath; } }
    }
}
