/*
 * Event-driven moment config storing a Handedness, a float offset for starting to run bases, and a
 * list of additional Roles, each assigned through a write-only property.
 */
using System.Collections.Generic;

namespace Game
{
	public class BallHitEventMomentConfig : MomentConfigEventDriven
	{
		private Handedness m_handedness;
		private float m_runBasesStartOffset;
		private List<Role> m_additionalRoles;
		public Handedness Handedness
		{
			set { m_handedness = value; }
		}

		public float RunBasesStartOffset
		{
			set => m_runBasesStartOffset = value;
		}

		public List<Role> AdditionalRoles
		{
			set { m_additionalRoles = value; }
		}

		public override string TriggerOnGameEvent { get; }
	}
}	
