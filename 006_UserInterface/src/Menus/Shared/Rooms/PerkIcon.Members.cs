/*
 * Declares Init, taking a Database, a PerkTypes value and an untyped athlete id. Its body is
 * empty.
 */
using DB;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class PerkIcon
    {
        public void Init(Database db, PerkTypes perk, object athleteId)
        {
        }
    }
}
