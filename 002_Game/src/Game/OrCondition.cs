/*
 * Holds the child checks this condition combines; AllowSelectOfSubclass lets the editor choose a
 * concrete subclass for each item.
 */
using Game.Base.Components.Util;
using System.Collections.Generic;

namespace Game
{
    [System.Serializable]
    public class OrCondition : MomentConditionalCheck
    {
        /// <summary>
        /// Starts empty so the list exists before any conditions are assigned; the setter replaces
        /// it.
        /// </summary>
        private List<MomentConditionalCheck> m_conditions = new List<MomentConditionalCheck>();

        [AllowSelectOfSubclass]
        public List<MomentConditionalCheck> Conditions
        {
            set
            {
                m_conditions = value;
            }
        }
    }
}
