using DB;
using System;
using System.Collections.Generic;

namespace UserInterface.Menus.Customization
{
    /// <summary>The athletes the customization menus list, the one selected, and his saved equipment.</summary>
    public class AthleteManager
    {
        /// <summary>Raised when an athlete's equipment is saved.</summary>
        public static event Action AthleteCustomized;

        /// <summary>The athletes the manager holds, in list order.</summary>
        public List<Athlete> Athletes { get; } = new List<Athlete>();

        private Athlete.ID selectedId;

        /// <summary>The athletes the customization list shows (a copy, in list order).</summary>
        public List<Athlete> GetAllAthletesFiltered()
        {
            return new List<Athlete>(Athletes);
        }

        /// <summary>The selected athlete (null if the manager holds no athlete with his id).</summary>
        public Athlete GetSelectedAthlete()
        {
            return Athletes.Find(athlete => athlete.Id == selectedId);
        }

        public void SetAthlete(Athlete.ID athleteId)
        {
            selectedId = athleteId;
        }

        /// <summary>Saves a pitcher's equipment.</summary>
        public void SetPitcher(Athlete athlete, AthleteCustomizationSet set)
        {
            Save(athlete, set);
        }

        /// <summary>Saves a batter's equipment.</summary>
        public void SetBatter(Athlete athlete, AthleteCustomizationSet set)
        {
            Save(athlete, set);
        }

        private static void Save(Athlete athlete, AthleteCustomizationSet set)
        {
            athlete.CustomizationData = set;
            AthleteCustomized?.Invoke();
        }

        public bool IsRebalance { get; set; }
    }
}
