/*
 * Gives InfoTab a FindChild lookup by name that yields a MovieClip, an UpdateGotoAndStop step
 * taking an HLObject, and _states, a table of clips by state name.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.HLInterface;

namespace UserInterface.Menus.Options
{
    partial class InfoTab
    {
        public MovieClip FindChild<T>(string value0)
        {
            return default;
        }

        public void UpdateGotoAndStop(HLObject hlObject)
        {
        }

        /// <summary>
        /// Created empty with each InfoTab. Add throws for a state name already present, indexer
        /// assignment replaces the entry, and reading a missing name throws KeyNotFoundException.
        /// </summary>
        public InfoTab.StatesData _states { get; set; } = new InfoTab.StatesData();

        /// <summary>The clip shown for each state, by state name.</summary>
        public class StatesData : Dictionary<string, HLObject>
        {
        }
    }
}
