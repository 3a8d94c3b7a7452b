/*
 * Declares the comparison card's reset, details and stats calls, plus a fatigue bar holder that
 * takes PitchControlsData. All bodies are empty, and fatigueBar stays null until set.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteComparisonCardBase
    {
        public void Reset()
        {
        }

        public void SetDetailsData(AthleteCardDetailsData data)
        {
        }

        public void ShowStats(bool active)
        {
        }

        public AthleteComparisonCardBase.FatigueBarData fatigueBar { get; set; }

        public class FatigueBarData
        {
            public void SetData(PitchControlsData data)
            {
            }
        }
    }
}
