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

        public object GetSelectedAthlete()
        {
            return default;
        }

        public void SetAthlete(object athleteId)
        {
        }

        public bool IsRebalance { get; set; }
    }
}
