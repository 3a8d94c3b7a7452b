/*
 * Holds the role mask that a moment's involved athletes are checked against.
 */
namespace Game
{
    [System.Serializable]
    public class InvolvesRoleConditional : MomentConditionalCheck
    {
        private RoleMask m_role;

        public RoleMask HasRole
        {
            set
            {
                m_role = value;
            }
        }
    }
}
