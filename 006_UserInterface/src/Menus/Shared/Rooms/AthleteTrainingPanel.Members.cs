using System;
using UserInterface.Menus.Training;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteTrainingPanel
    {
        public int CurrentAthleteAverageStars()
        {
            return default;
        }

        public object CurrentAthleteMaxAverageStars()
        {
            return default;
        }

        public object CurrentAthleteName()
        {
            return default;
        }

        public object CurrentAthleteNextTierId()
        {
            return default;
        }

        public void FinishTraining(Action<object> confirmButtonPressedAfterFlash)
        {
        }

        public void Init()
        {
        }

        public bool PlayerOfferedValue()
        {
            return default;
        }

        public void SetAssignedPointsDirect(int total)
        {
        }

        public void SetAthleteTraining()
        {
        }

        public void SetNonSelection()
        {
        }

        public void SetTrainingCardData()
        {
        }

        public void SetTrainingCardData(bool value0)
        {
        }

        public int AssignedPerkPoints { get; set; }

        public object Athletes { get; set; }

        public bool Batter { get; set; }

        public bool BattersShown { get; set; }

        public int CurrentAthletePointsSpent { get; set; }

        public object CurrentItemId { get; set; }

        public bool ManualFocusMode { get; set; }

        public static object ManualIndexFocus { get; set; }

        public object PerkStatsAssigns { get; set; }

        public object PriceDifference { get; set; }

        public AthleteTrainingPanel.TrainingListData TrainingList { get; set; }

        public class TrainingListData
        {
            public event Action<int> SelectionChanged;

            public event Action<object> UpdateControllerList;

            public void AddItem(AthleteTrainingButton athleteTrainingButton, int value1)
            {
            }

            public void PopulateList()
            {
            }

            public void ResetListAndRemoveAllItems()
            {
            }

            public void scrollToSelection()
            {
            }

            public bool faster { get; set; }

            public AthleteTrainingPanel.TrainingListData.ListData list { get; set; }

            public bool pagingEnabled { get; set; }

            public bool raiseUp { get; set; }

            public int selection { get; set; }

            public AthleteTrainingPanel.TrainingListData.TouchData touch { get; set; }

            public class ListData
            {
                public int numItems { get; set; }
            }

            public class TouchData
            {
                public event Action shouldBlockTouch;
            }
        }
    }
}
