/*
 * Holds the child checks this condition combines; the list starts empty, and setting Conditions
 * replaces it outright.
 */
using System.Collections.Generic;

namespace Game
{
    [System.Serializable]
    public class AndCondition : MomentConditionalCheck
    {
        private List<MomentConditionalCheck> m_conditions = new List<MomentConditionalCheck>();

        public List<MomentConditionalCheck> Conditions
        {
            set
            {
                m_conditions = value;
            }
        }
    }
}
