using Game;

namespace UserInterface.Core
{
    public class GameContext
    {
        public static GameContext.GameplayContextType GameplayContext { get; set; }

        public bool HasSelectedPlayersFaceLoaded { get; set; }

        public static GameContext Instance { get; set; }

        public bool IsProTeam2 { get; set; }

        public int PlayerAssignedTeam { get; set; }

        /// <summary>The season stats of each participant (GameData.EParticipants).</summary>
        public DB.Stats[] SeasonStats { get; set; }

        public Participant Team2 { get; set; }

        /// <summary>The scene objects of the player shots, by joint tag (none until a match places them).</summary>
        public System.Collections.Generic.Dictionary<string, UserInterface.Menus.Common.SharedSceneObject> playerShot_JointTag { get; set; }

        public class GameplayContextType
        {
            /// <summary>The running storyline's last step is played (none running: no).</summary>
            public bool IsThisLastMatch()
            {
                return StoryLines.GameManager.Instance != null && StoryLines.GameManager.Instance.IsComplete();
            }

            public Result Result { get; set; }
        }
    }
}
