/*
 * Event-driven moment config carrying two ball-speed label strings and a float minSpeedForSound
 * threshold, each set through a write-only property, with a read-only TriggerOnGameEvent override.
 */
namespace Game
{
	public class BallCaughtEventMomentCofig : MomentConfigEventDriven
	{
		private string m_ballSpeedActionLabel;
		private string m_ballSpeedVariableLabel;
		private float m_minSpeedForSound;

		public string BallSpeedActionLabel
		{
			set { m_ballSpeedActionLabel = value; }
		}

		public string BallSpeedVariableLabel
		{
			set { m_ballSpeedVariableLabel = value; }
		}
		
		public float minSpeedForSound
		{
			set { m_minSpeedForSound = value; }
		}

		public override string TriggerOnGameEvent { get; }
	}
}
