/*
 * Adds parameterless ShowCard and HideCard methods to partial BattingAthleteStats.
 */
namespace UserInterface.HUD.Batting
{
    partial class BattingAthleteStats
    {
        public void HideCard()
        {
        }

        public void ShowCard()
        {
        }
    }
}
