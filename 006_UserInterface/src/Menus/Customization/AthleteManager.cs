using DB;
using System;

namespace UserInterface.Menus.Customization
{
    public class AthleteManager
    {
        public static event Action AthleteCustomized;

        /// <summary>The athletes the manager holds, in list order.</summary>
        public System.Collections.Generic.List<GetSelectedAthleteResult> Athletes { get; } = new System.Collections.Generic.List<GetSelectedAthleteResult>();

        /// <summary>The athletes the customization list shows (a copy, in list order).</summary>
        public System.Collections.Generic.List<GetSelectedAthleteResult> GetAllAthletesFiltered()
        {
            return new System.Collections.Generic.List<GetSelectedAthleteResult>(Athletes);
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

            public Athlete.ID Id { get; set; }

            /// <summary>The athlete's attributes, each with the points it has.</summary>
            public System.Collections.Generic.List<AttributePoints> Attributes { get; set; } = new System.Collections.Generic.List<AttributePoints>();

            public System.Collections.Generic.List<AttributePoints> GetAttributes()
            {
                return Attributes;
            }

            public class AttributePoints
            {
                public float Points { get; set; }
            }

            public bool IsPitcher { get; set; }
        }
    }
}
