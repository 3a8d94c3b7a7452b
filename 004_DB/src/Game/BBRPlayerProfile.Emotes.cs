using DB;

namespace Game
{
    /// <summary>What the emote popups read of a player's profile.</summary>
    public partial class BBRPlayerProfileData
    {
        /// <summary>The player's display name (the database has no other name for a player).</summary>
        public string GetName(Database db)
        {
            return playerName;
        }
    }
}
