/*
 * One club's saved team. It holds lineups as lists of Athlete.ID (defensive layout, batting order,
 * batter and pitcher substitutes, base coaches) and pitcher order as a map from athlete to an int.
 * It also holds dictionaries of athlete cards, restoration perks and a private training point
 * count. Training points are read through TrainingPoints and changed through add and remove
 * methods and a private setter. JSON persistence goes through JsonSerialize and JsonDeSerialize,
 * both taking the Database.
 */
using DB;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Game
{
    public class TeamSaveData
    {
        public Club.ID clubId;
        public string leagueTime;

        public List<Athlete.ID> defensiveLayout;
        public List<Athlete.ID> battingOrder;
        public Dictionary<Athlete.ID, int> pitcherOrder;

        public List<Athlete.ID> batterSubstitutes;
        public List<Athlete.ID> pitcherSubstitutes;
        public List<Athlete.ID> baseCoaches;

        public Dictionary<Athlete.ID, AthleteCardData> incomeAthleteCards;
        public Dictionary<Athlete.ID, AthleteCardData> restorationCards;
        public Perks restorationPerks;

        /// <summary>
        /// Private, so outside code can only read it, through TrainingPoints.
        /// </summary>
        private int trainingPoints;
        public int TrainingPoints { get { return trainingPoints; } }

        public TeamSaveData()
        {

        }

        public TeamSaveData(Database database, Club.ID clubId)
        {

        }

        public TeamSaveData(TeamSaveData other)
        {

        }

        public void AddTrainingPoints(int points)
        {
        }

        public void RemoveTrainingPoints(int points)
        {
        }

        private void SetTrainingPoints(int points)
        {
        }

        public void UpdateTeam(Database database, List<Athlete.ID> battersID, List<Athlete.ID> pitchersID)
        {
        }

        public void JsonSerialize(Database db, JObject jsonObject)
        {
        }

        public void JsonDeSerialize(Database db, JObject jsonObject)
        {
        }
    }
}
