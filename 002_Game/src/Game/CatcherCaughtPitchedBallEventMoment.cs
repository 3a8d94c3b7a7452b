/*
 * Configures a moment triggered when the ball hits the catcher, with a speed threshold and one
 * audio entry for above that speed and one for below it.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
	public class CatcherCaughtPitchedBallEventMoment : MomentConfigEventDriven, IFastAccess
    {
		public override string TriggerOnGameEvent => GameEventIds.BallHitCatcher; 

		float m_speed;
		public float Speed { set {m_speed = value;} }

		private AudioInfo m_aboveSpeed;

		public AudioInfo AboveSpeedAudioInfo { set {m_aboveSpeed = value;} }

		private AudioInfo m_belowSpeed;

		public AudioInfo BelowSpeedAudioInfo { set {m_belowSpeed = value;} }
	}
}
