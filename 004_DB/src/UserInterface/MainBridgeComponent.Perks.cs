using DB;

namespace UserInterface
{
    /// <summary>
    /// The perk lookups the defensive-layout list element (006 Menus/Shared/Rooms/AthleteListElementDefensiveLayout)
    /// hands its perk button.
    /// </summary>
    public partial class MainBridgeComponent
    {
        private AthletePerkManager athletePerkManager;

        public AthletePerkManager AthletePerkManager { get { return athletePerkManager ??= new AthletePerkManager(); } }
    }

    /// <summary>Finds rows of the loaded database's perk table: by their id, or the personal perk of an athlete.</summary>
    public class AthletePerkManager
    {
        /// <summary>The perk with this id; null when no database is loaded or no row has it.</summary>
        public Perk GetPerkById(Perk.ID perkId)
        {
            return Database.Instance?.Get<Perk>(perkId);
        }

        /// <summary>The perk that belongs to this athlete (its m_athleteName); null when none does.</summary>
        public Perk GetAthletePerkByAthleteId(Athlete.ID athleteId)
        {
            return Database.Instance?.m_perks.Find(perk => perk.m_athleteName == athleteId);
        }
    }
}
