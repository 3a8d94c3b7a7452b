/*
 * Settings for a practice game: innings, a stadium id and index, fatigue, a HomeOrAway venue and
 * difficulty, held in private fields with set-only properties and a copy constructor. Unlike
 * FriendsMatchSettings it is not marked Serializable. Instead it has JsonSerialize and
 * JsonDeSerialize, each taking the Database and a Newtonsoft JObject.
 */
using Ixtarex.Engine;
using Ixtarex.Util.Quantization.Serializable;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DB;
using Game;

namespace Game
{
    public class PracticeSettings
    {
        private int m_innings;
        private Stadium.ID m_stadium;
        private int m_stadiumIndex;
        private bool m_fatigueEnable;
        private HomeOrAway m_gameVenue;
        private DifficultyLevel m_difficulty;

        public int Innings
        {
            set
            {
            }
        }

        public Stadium.ID Stadium
        {
            set
            {
            }
        }

        public int StadiumIndex
        {
            set
            {
            }
        }

        public bool IsFatigueActive
        {
            set
            {
            }
        }

        public HomeOrAway Location
        {
            set
            {
            }
        }

        public DifficultyLevel Difficulty
        {
            set
            {
            }
        }

        public PracticeSettings()
        {
        }
        public PracticeSettings(PracticeSettings other)
        {
        }

        /// <summary>
        /// Takes the Database along with the JObject, in the same way as the matching pair of
        /// methods on TeamSaveData.
        /// </summary>
        public void JsonSerialize(Database db, JObject jsonObject)
        {
        }

        public void JsonDeSerialize(Database db, JObject jsonObject)
        {
        }
    }
}
