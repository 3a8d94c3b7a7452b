using System.Collections.Generic;
using UserInterface.HUD.Stats;

namespace UserInterface.Menus.Substitute
{
    partial class SubstituteCurrentPitcherStats
    {
        public bool SetStat(List<AthleteAttributeData> stats, SubsStat stat1, bool nextIndex)
        {
            return default;
        }
    }
}
