/*
 * Event-driven moment config holding an OutReason and overriding the string TriggerOnGameEvent.
 */
namespace Game
{
	public class AthleteOutEventMomentConfig : MomentConfigEventDriven
	{
		private OutReason m_outReason;

		public OutReason OutReason
		{
			set { m_outReason = value; }
		}

		public override string TriggerOnGameEvent { get; }
	}
}
