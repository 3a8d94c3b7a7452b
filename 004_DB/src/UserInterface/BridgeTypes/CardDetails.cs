using System.Collections.Generic;

namespace UserInterface.BridgeTypes
{
    /// <summary>A gear card's statistics at one level, and its ability.</summary>
    public struct CardDetails
    {
        public List<CardStatistic> stats;
        public DBGame.Ability ability;
    }
}
