/*
 * Puts career and team data behind a static GameManager.Instance; Instance, Career and Team are
 * all null until set. CareerData reaches team chemistry, whose GetPossibleChemBonusForPlayer takes
 * a player and a Database and returns ChemistryRules. TeamData gets an Athlete from an untyped id.
 * GetLevelRank2 takes a database and a level value and returns an int.
 */
using DB;

namespace UserInterface.Core.Navigation
{
    public class GameManager
    {
        public int GetLevelRank2(object database, int levelValue)
        {
            return default;
        }

        public GameManager.CareerData Career { get; set; }

        public static GameManager Instance { get; set; }

        public GameManager.TeamData Team { get; set; }

        public class CareerData
        {
            public GameManager.CareerData.TeamChemistryData teamChemistry { get; set; }

            public class TeamChemistryData
            {
                public ChemistryRules GetPossibleChemBonusForPlayer(object player, Database database)
                {
                    return default;
                }
            }
        }

        public class TeamData
        {
            public Athlete GetAthlete(object athleteId)
            {
                return default;
            }
        }
    }
}
