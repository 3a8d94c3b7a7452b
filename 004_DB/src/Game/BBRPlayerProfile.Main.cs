using System.Collections.Generic;

namespace Game
{
    /// <summary>What the baseball main menu reads of the player (SubMenu): the manual's pages and the team the
    /// player picked.</summary>
    public partial class BBRPlayerProfileData
    {
        /// <summary>The player's manual; null until one is given.</summary>
        public static ManualData Manual { get; set; }

        public static DB.Club.ID SelectedTeam { get; set; }

        public class ManualData
        {
            public List<ManualPage> Pages { get; } = new List<ManualPage>();
        }

        public class ManualPage
        {
            /// <summary>Whether the player has not opened the page yet.</summary>
            public bool NewPage { get; set; }
        }
    }
}
