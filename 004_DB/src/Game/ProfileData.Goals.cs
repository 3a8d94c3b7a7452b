namespace Game
{
    public partial class ProfileData
    {
        /// <summary>The id the player's profile is saved and loaded under.</summary>
        public const string PLAYER_PROFILE_ID = "PlayerProfile";
    }
}
