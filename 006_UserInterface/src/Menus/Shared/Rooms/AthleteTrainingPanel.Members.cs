using System;
using System.Collections.Generic;
using UserInterface.Menus.Training;

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// The training menu's panel: the athletes list, the selected athlete and the points assigned to him (five a
    /// star), read from and saved to the database's training model.
    /// </summary>
    partial class AthleteTrainingPanel
    {
        /// <summary>The focus index that focuses no perk (it stops the focus animation).</summary>
        public const int ManualIndexFocus = -1;

        private static DB.Database Database => DB.Database.Instance;

        public TrainingList TrainingList { get; private set; }

        public List<DB.Athlete.ID> Athletes
        {
            get { return TrainingList.Athletes; }
            set { TrainingList.Athletes = value; }
        }

        /// <summary>The athletes' gamer tags by athlete.</summary>
        public Dictionary<DB.Athlete.ID, string> AthletesGamertags { get; set; } = new Dictionary<DB.Athlete.ID, string>();

        public DB.Athlete.ID CurrentItemId => TrainingList.SelectedAthlete;

        public int AssignedPerkPoints { get; set; }

        public int CurrentAthletePointsSpent { get; set; }

        /// <summary>The assigned points of each perk stat row.</summary>
        public int[] PerkStatsAssigns { get; } = new int[6];

        /// <summary>Whether the list shows batters (the filter).</summary>
        public bool BattersShown { get; set; } = true;

        /// <summary>Whether the selected athlete is a batter.</summary>
        public bool Batter => Database?.Get<DB.Athlete>(CurrentItemId)?.m_fieldPosition != DB.FieldPositions.Pitcher;

        public bool ManualFocusMode { get; set; }

        /// <summary>The price of evolving the selected athlete.</summary>
        public int PriceDifference => DB.Evolution.GetEvolutionPrice(Database, CurrentItemId, p => p.Price);

        /// <summary>Makes the athletes list.</summary>
        public void Init()
        {
            TrainingList ??= new TrainingList();
        }

        /// <summary>Starts with the list's first athlete selected.</summary>
        public void SetAthleteTraining()
        {
            TrainingList.selection = 0;
            AssignedPerkPoints = 0;
            CurrentAthletePointsSpent = 0;
        }

        public int CurrentAthleteAverageStars()
        {
            return DB.Athlete.GetCurrentAverageStars(CurrentAthletePointsSpent);
        }

        public int CurrentAthleteMaxAverageStars()
        {
            return Database.GetAthleteAvgStarsAtRanking(CurrentItemId, Database.GetAthleteAttributeTierID(CurrentItemId));
        }

        public string CurrentAthleteName()
        {
            return AthletesGamertags.TryGetValue(CurrentItemId, out string name) ? name : DB.Database.UtilityMethods.GetAthleteNameString(CurrentItemId);
        }

        public DB.Tier.ID CurrentAthleteNextTierId()
        {
            return Database.GetNextTierId(Database.GetAthleteAttributeTierID(CurrentItemId));
        }

        /// <summary>Whether the selected athlete can still take a point (his stats are below their cap).</summary>
        public bool PlayerOfferedValue()
        {
            return CurrentItemId != DB.Athlete.ID.AthleteNone && AssignedPerkPoints < Database.GetAthleteStatPointsMax(CurrentItemId);
        }

        /// <summary>Sets the assigned points without showing them.</summary>
        public void SetAssignedPointsDirect(int total)
        {
            AssignedPerkPoints = total;
        }

        /// <summary>No athlete is selected: nothing assigned or spent.</summary>
        public void SetNonSelection()
        {
            AssignedPerkPoints = 0;
            CurrentAthletePointsSpent = 0;
            Array.Clear(PerkStatsAssigns, 0, PerkStatsAssigns.Length);
        }

        /// <summary>Shows the selected athlete's points on the perk card (its stars: the points' stars).</summary>
        public void SetTrainingCardData(bool animate = true)
        {
            for (int i = 0; i < PerkStatsAssigns.Length; i++)
                PerkStatsAssigns[i] = Math.Max(0, Math.Min(DB.Database.StatPointsPerStar, AssignedPerkPoints - i * DB.Database.StatPointsPerStar));
        }

        /// <summary>Writes the assigned points of the selected athlete to the database, then calls done.</summary>
        public void SaveAssignedPoints(Action done)
        {
            Database.SetChangedAthleteAttributePointsSpent(CurrentItemId, AssignedPerkPoints);
            done();
        }

        /// <summary>The assigned points become the spent ones; then done is called.</summary>
        public void FinishTraining(Action<object> done)
        {
            CurrentAthletePointsSpent = AssignedPerkPoints;
            done(null);
        }
    }
}
