using System;
using System.Collections.Generic;

namespace UserInterface
{
    /// <summary>
    /// What the baseball match options sections (006 Menus/MatchOptions PractiseInfo, StadiumInfo) ask the main bridge:
    /// a value asked by name (PerformGeneric: the innings totals, whether an innings choice may be shown) and the stadium
    /// control that tells whether a stadium may be chosen.
    /// </summary>
    public partial class MainBridgeComponent
    {
        /// <summary>The answers to the names asked through PerformGeneric, by name; the native side fills it.</summary>
        public readonly Dictionary<string, Func<object[], object>> GenericRequests = new Dictionary<string, Func<object[], object>>();

        private StadiumControl _stadiumControl;

        /// <summary>The answer to the request of that name with the arguments; null for a name no one answers.</summary>
        public object PerformGeneric(string name, params object[] args)
        {
            return GenericRequests.TryGetValue(name, out Func<object[], object> answer) ? answer(args) : null;
        }

        public StadiumControl GetStadiumControl()
        {
            return _stadiumControl ?? (_stadiumControl = new StadiumControl());
        }

        /// <summary>The stadiums the player may not choose (none unless the native side locks one).</summary>
        public class StadiumControl
        {
            public readonly HashSet<int> Locked = new HashSet<int>();

            public bool canDisplay(int stadiumId, Game.BBRPlayerProfileData playerProfile)
            {
                return !Locked.Contains(stadiumId);
            }
        }
    }
}
