/*
 * Event-driven moment config holding two string labels tied to ball speed plus separate AudioInfo
 * effort entries for fastballs and breaking balls, all assigned through setter-only properties,
 * with a read-only TriggerOnGameEvent override.
 */
using Game.Sim;

namespace Game
{
	public class BallPitchedEventMomentConfig : MomentConfigEventDriven
	{
		private string m_ballSpeedActionLabel;
		private string m_ballSpeedVariableLabel;
		private AudioInfo m_fastballEffort;
		private AudioInfo m_breakingballEffort;

		public string BallSpeedActionLabel
		{
			set { m_ballSpeedActionLabel = value; }
		}

		public string BallSpeedVariableLabel
		{
			set { m_ballSpeedVariableLabel = value; }
		}

		public AudioInfo FastballEffort
		{
			set { m_fastballEffort = value; }
		}
		
		public AudioInfo BreakingballEffort
		{
			set { m_breakingballEffort = value; }
		}

		public override string TriggerOnGameEvent { get; }
	}
}
