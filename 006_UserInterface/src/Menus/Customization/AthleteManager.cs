using DB;
using System;

namespace UserInterface.Menus.Customization
{
    public class AthleteManager
    {
        public static event Action AthleteCustomized;

        public object GetAllAthletesFiltered()
        {
            return default;
        }

        public AthleteManager.GetSelectedAthleteResult GetSelectedAthlete()
        {
            return default;
        }

        public void SetAthlete(object athleteId)
        {
        }

        public bool IsRebalance { get; set; }

        public class GetSelectedAthleteResult
        {
            public void MarkCategoryAsSeen(AthleteCustomizationTypes item1)
            {
            }

            public object Id { get; set; }

            public bool IsPitcher { get; set; }
        }
    }
}
