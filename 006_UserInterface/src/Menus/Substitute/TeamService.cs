/*
 * Declares the team service calls the substitute menu uses: three take a callback that receives
 * pitcher data as an object, and SelectAthlete takes an int.
 */
using System;

namespace UserInterface.Menus.Substitute
{
    public class TeamService
    {
        public void RetrieveAvailablePitchersWithStats(Action<object> setPitchersData)
        {
        }

        public void RetrieveCurrentPitcherWithStats(int value0, Action<object> setCurrentPitcher)
        {
        }

        public void RetrieveUnavailablePitchersWithStats(Action<object> checkSubsAlreadyUsed)
        {
        }

        public void SelectAthlete(int value0)
        {
        }
    }
}
