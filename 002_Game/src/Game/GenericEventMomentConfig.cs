/*
 * Event-driven moment config that stores a RoleMask of involved roles.
 */
namespace Game
{
	public class GenericEventMomentConfig : MomentConfigEventDriven
	{
		private RoleMask m_rolesInvolved;

		public RoleMask RolesInvolved
		{
			set { m_rolesInvolved = value; }
		}
	}
}
