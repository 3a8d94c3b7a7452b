using System.Collections.Generic;

namespace Game
{
    public partial class BBRPlayerProfileData
    {
        private static readonly BBRPlayerProfileData s_noWorldProfile = new BBRPlayerProfileData();

        /// <summary>The player's baseball profile the menus read (the profile manager's; with no world running, one of its own).</summary>
        public static BBRPlayerProfileData Safe => ProfileManagerComponent.Instance?.GetBBRPlayerProfileData() ?? s_noWorldProfile;

        /// <summary>The career's team stages the player has finished.</summary>
        public List<DB.TeamStage.ID> ProgressItems = new List<DB.TeamStage.ID>();

        /// <summary>The player's user id.</summary>
        public string UserId;
    }
}
