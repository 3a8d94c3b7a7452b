using System.Collections.Generic;
using UserInterface.HUD.Stats;
using UserInterface.Menus.Shared.HUD;

namespace UserInterface.Menus.Substitute
{
    partial class SubstituteCurrentPitcherStats
    {
        public bool SetPitch(PitchControlsData data, PitchTypeSubCurrent pitchType1, int value2, bool nextIndex)
        {
            return default;
        }

        public bool SetStat(List<AthleteAttributeData> stats, SubsStat stat1, bool nextIndex)
        {
            return default;
        }
    }
}
