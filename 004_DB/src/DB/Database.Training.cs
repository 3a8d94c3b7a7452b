using System;
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    /// <summary>
    /// The training menu's athlete model (another version's database calls, written from that menu): an athlete
    /// trains his stats with points, five points a star; his tier caps the stars (the tier row's m_maxStars);
    /// what the player changed (tier, points spent, completed perks, rising-star start) is kept per athlete over
    /// the rows.
    /// </summary>
    public partial class Database
    {
        public const int StatPointsPerStar = 5;

        private readonly Dictionary<Athlete.ID, AthleteTraining> m_changedAthletes = new Dictionary<Athlete.ID, AthleteTraining>();

        /// <summary>The database the menus read (the one DatabaseComponent loaded last).</summary>
        public static Database Safe => Instance;

        /// <summary>What the player changed of an athlete.</summary>
        public class AthleteTraining
        {
            public Tier.ID? Tier;
            public int PointsSpent;
            public int CompletedPerks;
            public DateTime? RisingStarStart;
        }

        /// <summary>An athlete as the training lists filter him.</summary>
        public class AthleteAttributeRow
        {
            public Athlete.ID ID;
            public bool isPitcher;
            public int Star;
        }

        public IEnumerable<AthleteAttributeRow> AthleteAttributeTables =>
            m_athletes.Select(a => new AthleteAttributeRow { ID = a.m_id, isPitcher = a.IsPitcher, Star = (int)a.m_stars });

        public static class UtilityMethods
        {
            public static string GetAthleteNameString(Athlete.ID id)
            {
                return Instance?.Get<Athlete>(id)?.m_screenName ?? id.ToString();
            }
        }

        public Dictionary<Athlete.ID, string> GetAthletesGamertagDictionary(IEnumerable<Athlete.ID> athletes)
        {
            var names = new Dictionary<Athlete.ID, string>();
            foreach (Athlete.ID id in athletes)
                names[id] = Get<Athlete>(id)?.m_screenName ?? id.ToString();
            return names;
        }

        private AthleteTraining Changed(Athlete.ID id)
        {
            if (!m_changedAthletes.TryGetValue(id, out AthleteTraining training))
                m_changedAthletes[id] = training = new AthleteTraining();
            return training;
        }

        public Tier.ID GetAthleteAttributeTierID(Athlete.ID id)
        {
            return Changed(id).Tier ?? Get<Athlete>(id)?.m_tier ?? Tier.ID.Normal;
        }

        public void SetChangedAthleteAttributeTierID(Athlete.ID id, Tier.ID tier)
        {
            Changed(id).Tier = tier;
        }

        /// <summary>The next tier (the row after it), or the tier itself when it is the last.</summary>
        public Tier.ID GetNextTierId(Tier.ID tier)
        {
            Tier.ID next = tier + 1;
            return Get<Tier>(next) != null ? next : tier;
        }

        public int GetAthleteStatPointsSpent(Athlete.ID id)
        {
            return Changed(id).PointsSpent;
        }

        public void SetChangedAthleteAttributePointsSpent(Athlete.ID id, int points)
        {
            Changed(id).PointsSpent = points;
        }

        public int GetAthleteAttributeCompletedPerks(Athlete.ID id)
        {
            return Changed(id).CompletedPerks;
        }

        public DateTime GetRisingStarStartTime(Athlete.ID id)
        {
            return Changed(id).RisingStarStart ?? DateTime.UtcNow;
        }

        public void SetChangedAthleteAttributeRisingStarProcStartTime(Athlete.ID id, DateTime start)
        {
            Changed(id).RisingStarStart = start;
        }

        /// <summary>The stars the tier takes an athlete to.</summary>
        public int GetAthleteAvgStarsAtRanking(Athlete.ID id, Tier.ID tier)
        {
            return Get<Tier>(tier)?.m_maxStars ?? 0;
        }

        /// <summary>The points a stat can take in the athlete's tier.</summary>
        public int GetAthleteStatPointsMax(Athlete.ID id)
        {
            return GetStatCostsForStars(GetAthleteAvgStarsAtRanking(id, GetAthleteAttributeTierID(id)));
        }

        /// <summary>The points each of the athlete's stats can take (the same cap for all).</summary>
        public int GetAllAthleteStatPointsMax(Athlete.ID id)
        {
            return GetAthleteStatPointsMax(id);
        }

        public int GetStatCostsForStars(int stars)
        {
            return stars * StatPointsPerStar;
        }

        public int GetAverageStarsAtStart(int points)
        {
            return Athlete.GetAverageStarsAtStart(points);
        }

        /// <summary>The stars the athlete's spent points give.</summary>
        public int GetAthleteRegularAverageStars(Athlete.ID id)
        {
            return Athlete.GetCurrentAverageStars(GetAthleteStatPointsSpent(id));
        }

        /// <summary>The stars the athlete's row gives him.</summary>
        public int GetAthleteAttributeAverageStars(Athlete.ID id)
        {
            return (int)(Get<Athlete>(id)?.m_stars ?? 0);
        }

        public bool GetAthleteHasRisingStarPerk(Athlete.ID id)
        {
            return m_athletesRisingStars.Any(r => r.m_athleteName == id);
        }

        /// <summary>The club whose roster names the athlete (none: Club.ID 0).</summary>
        public Club.ID GetAthleteTeamId(Athlete.ID id)
        {
            var slots = typeof(ClubsAthlete).GetFields().Where(f => f.FieldType == typeof(Athlete.ID)).ToList();
            ClubsAthlete roster = m_clubsAthletes.FirstOrDefault(r => slots.Any(f => (Athlete.ID)f.GetValue(r) == id));
            return roster?.m_clubName ?? default;
        }

        /// <summary>The stats a pitcher trains (control, stamina, velocity); a batter trains four.</summary>
        public int GetNumAthleteAttributeStatsForPitcherAthlete(Athlete.ID id)
        {
            return Get<Athlete>(id)?.IsPitcher == true ? 3 : 4;
        }

        public bool IsAthleteRelevantToGameMode(Athlete.ID id, GameMode gameMode)
        {
            Athlete athlete = Get<Athlete>(id);
            return athlete != null && athlete.m_isPlayableAthlete && (gameMode == GameMode.Arcade || !athlete.m_ghostModeOnly);
        }

        public List<Athlete.ID> TrainableBattersForPlayer()
        {
            return Trainable(false);
        }

        public List<Athlete.ID> TrainablePitchersForPlayer()
        {
            return Trainable(true);
        }

        /// <summary>The player's athletes of that kind whose stars are below their tier's cap.</summary>
        private List<Athlete.ID> Trainable(bool pitchers)
        {
            return Player.Safe.Athletes
                .Where(id => (Get<Athlete>(id)?.IsPitcher == true) == pitchers)
                .Where(id => GetAthleteRegularAverageStars(id) < GetAthleteAvgStarsAtRanking(id, GetAthleteAttributeTierID(id)))
                .ToList();
        }
    }

    public partial class Athlete
    {
        /// <summary>The stars the points give (five points a star).</summary>
        public static int GetCurrentAverageStars(int points)
        {
            return points / Database.StatPointsPerStar;
        }

        public static int GetNextAverageStars(int points)
        {
            return GetCurrentAverageStars(points) + 1;
        }

        public static int GetAverageStarsAtStart(int points)
        {
            return GetCurrentAverageStars(points);
        }

        /// <summary>The rising-star level the athlete shows: the stars his spent points give.</summary>
        public static int GetShownRisingStarLevel(ID id)
        {
            return Database.Instance?.GetAthleteRegularAverageStars(id) ?? 0;
        }
    }

    /// <summary>The player as the training menu reads him: his athletes (those of the initial team).</summary>
    public class Player
    {
        public static Player Safe { get; } = new Player();

        public IEnumerable<Athlete.ID> Athletes =>
            Database.Instance?.m_athletes.Where(a => a.m_isInInitialTeam).Select(a => a.m_id) ?? Enumerable.Empty<Athlete.ID>();
    }

    /// <summary>A stage of the career's progress.</summary>
    public partial class TeamStage
    {
        /// <summary>The stars won in the stage so far.</summary>
        public static int GetProgressPoints(Database database, ID stage, UserInterface.MainBridgeComponent.TeamStageProgress progress)
        {
            return progress.thisStage.Equals(stage) ? progress.earnedStarsThisStage : 0;
        }

        public static int GetMaxProgressPoints(Database database, ID stage)
        {
            return database.Get<TeamStage>(stage)?.m_progressMax ?? 0;
        }
    }

    /// <summary>The career's progress: the team stages the player has finished (his progress items) and the next.</summary>
    public static class Progress
    {
        /// <summary>The stage the player's main progress is at.</summary>
        public static TeamStage.ID MainProgressTargetId =>
            GetCurrentStageForCurrentTarget(Database.Instance, Game.BBRPlayerProfileData.Safe.ProgressItems);

        /// <summary>The first stage (by id) not finished yet; the last when all are.</summary>
        public static TeamStage.ID GetCurrentStageForCurrentTarget(Database database, List<TeamStage.ID> progressItems)
        {
            var stages = database?.m_teamStages.Select(s => s.m_id).OrderBy(id => id).ToList() ?? new List<TeamStage.ID>();
            return stages.FirstOrDefault(id => !progressItems.Contains(id), stages.LastOrDefault());
        }

        /// <summary>The current stage and the mode it is played in.</summary>
        public static Target GetCurrentDifferentTargetStage(Database database, List<TeamStage.ID> progressItems)
        {
            TeamStage.ID id = GetCurrentStageForCurrentTarget(database, progressItems);
            return new Target { stage = database?.Get<TeamStage>(id), gameMode = GameMode.Career };
        }

        /// <summary>The stars the current stage lets the team's athletes reach (the stars it gives the team).</summary>
        public static int GetMaxAverageStarsFor(Database database, List<TeamStage.ID> progressItems, Club.ID team)
        {
            return database?.Get<TeamStage>(GetCurrentStageForCurrentTarget(database, progressItems))?.m_earnedTeamStars ?? 0;
        }

        /// <summary>Whether the athlete's stars are still below what the current stage lets him reach.</summary>
        public static bool AthleteFitsCurrentProgressCriteria(Database database, Athlete.ID athlete, List<TeamStage.ID> progressItems)
        {
            return database.GetAthleteRegularAverageStars(athlete) < GetMaxAverageStarsFor(database, progressItems, database.GetAthleteTeamId(athlete));
        }

        public class Target
        {
            public TeamStage stage;
            public GameMode gameMode;
        }
    }

    /// <summary>The price of evolving an athlete to his next tier.</summary>
    public static class Evolution
    {
        public class EvolutionPrice
        {
            /// <summary>The tier's evolve cost.</summary>
            public int Price;
            /// <summary>The rising-star perk's own price (null: none, the evolve cost counts).</summary>
            public int? RisingStarPerkPrice;
        }

        /// <summary>What choose takes of the athlete's tier's price.</summary>
        public static int GetEvolutionPrice(Database database, Athlete.ID athlete, Func<EvolutionPrice, int> choose)
        {
            Tier tier = database.Get<Tier>(database.GetAthleteAttributeTierID(athlete));
            return choose(new EvolutionPrice { Price = tier?.m_nextTierEvolveCost ?? 0 });
        }
    }
}
