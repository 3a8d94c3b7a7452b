using System;

namespace UserInterface.Menus.HRGameOver
{
    partial class HRGameOverMenu
    {
        public void Invalidate(InvalidationFlag rESET_FU_LOADER)
        {
        }

        /// <summary>Run once the league-up popup closes (none: nothing more to do).</summary>
        public Action OnLeagueUpComplete { get; set; }

        /// <summary>Run when the player comes back from the earned achievements.</summary>
        public Action<object> OnReturnToAchievements { get; set; }
    }
}
