/*
 * Describes one save entry: club, team name, save time, games played as text, an empty flag and an
 * index.
 */
using DB;

namespace Game
{
    public partial class SavesDetails
    {
        public Club.ID clubID;
        public string teamName;
        public string saveTime;
        public bool empty;
        public int index;
        public string gamesPlayed;


        /// <summary>
        /// Every parameter is optional; the defaults give empty = true at index 0.
        /// </summary>
        public SavesDetails(Club.ID clubID = default(Club.ID), string teamName = "", string saveTime = "", bool empty = true, int index = 0, string gamesPlayed = "")
        {
        }

        public void ResetSavesDetails()
        {
        }
    }
}
