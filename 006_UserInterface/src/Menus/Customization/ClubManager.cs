using DB;
using System.Collections.Generic;

namespace UserInterface.Menus.Customization
{
    /// <summary>The clubs the customization menus dress athletes in: their athletes, uniform and equipment.</summary>
    public class ClubManager
    {
        /// <summary>The slot of a club: its place in Clubs (-1: not held).</summary>
        public int ClubToSlotType(ClubData club)
        {
            return Clubs.IndexOf(club);
        }

        /// <summary>The club the athlete plays for (null if none).</summary>
        public void GetClubFromAthlete(Athlete.ID id, out ClubData club)
        {
            club = Clubs.Find(c => c.Athletes.Contains(id));
        }

        /// <summary>The club that has the equipment element as a uniform.</summary>
        public bool GetClubFromUniform(AthleteCustomizationElement.ID elementId, out ClubData club)
        {
            club = Clubs.Find(c => c.Equipment.ContainsKey(elementId));
            return club != null;
        }

        /// <summary>The uniform elements of a club (none for a club not held).</summary>
        public List<AthleteCustomizationElement.ID> GetClubUniforms(Club.ID id)
        {
            var club = Clubs.Find(c => c.ID == id);
            return club == null ? new List<AthleteCustomizationElement.ID>() : new List<AthleteCustomizationElement.ID>(club.Equipment.Keys);
        }

        public object ClubTwoUniforms { get; set; }

        public object ClubUniforms { get; set; }

        public List<ClubData> Clubs { get; } = new List<ClubData>();

        public class ClubData
        {
            public Club.ID ID { get; set; }

            public ClubsUniform ClubUniform { get; set; }

            public List<Athlete.ID> Athletes { get; } = new List<Athlete.ID>();

            /// <summary>The club's uniform equipment by its element.</summary>
            public Dictionary<AthleteCustomizationElement.ID, ClubEquipment> Equipment { get; } = new Dictionary<AthleteCustomizationElement.ID, ClubEquipment>();

            public bool GetClubEquipmentByApperance(AthleteCustomizationElement.ID elementId, out ClubEquipment equipment)
            {
                return Equipment.TryGetValue(elementId, out equipment);
            }
        }
    }
}
