using System.Collections.Generic;

namespace Game
{
    public partial class BBRPlayerProfileData
    {
        /// <summary>The player's profile the menus read.</summary>
        public static BBRPlayerProfileData Safe { get; set; } = new BBRPlayerProfileData();

        /// <summary>The career's team stages the player has finished.</summary>
        public List<DB.TeamStage.ID> ProgressItems = new List<DB.TeamStage.ID>();

        /// <summary>The player's user id.</summary>
        public string UserId;
    }
}
