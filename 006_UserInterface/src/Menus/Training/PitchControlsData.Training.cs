/*
 * Builds the training menu's pitch list from every type in DB.Pitche.Types, with each pitch marked
 * unlocked.
 */
using System.Linq;

namespace UserInterface
{
    public partial struct PitchControlsData
    {
        /// <summary>The pitches of that list: the available ones are the database's pitches, all held.</summary>
        public static PitchControlsData GetPitchControlsData(Menus.Bridge bridge, PitchDataListType type)
        {
            // ToList runs the projection once, so the list is a snapshot. pitchId is the numeric
            // id as invariant-culture text, so 12 gives "12" on any device, and movementId keeps
            // the same number as an int.
            var pitches = DB.Pitche.Types.Select(p => new PitchData
            {
                pitch = p,
                pitchId = ((int)p.m_id).ToString(System.Globalization.CultureInfo.InvariantCulture),
                pitchScreenName = p.m_screenName,
                iconFrame = p.m_iconFrame,
                unlocked = true,
                movementId = (int)p.m_id,
            }).ToList();
            return new PitchControlsData { pitches = pitches };
        }
    }
}
