/*
 * Event-driven moment config holding a single MomentTriggerConditional, set through the write-only
 * Condition property.
 */
using Game.Base.Components.Util;

namespace Game
{
	public class CrowdAudioEventMomentConfig : MomentConfigEventDriven
	{
		private MomentTriggerConditional m_condition;

		public MomentTriggerConditional Condition
		{
			set { m_condition = value; }
		}

		public CrowdAudioEventMomentConfig()
		{
		}
	}
}
