/*
 * Configures a moment raised by the manual ball-hit event. Its write-only audio entries cover big,
 * sweet-spot, standard and tipped hits, standard and perfect hit effort sounds, and home and away
 * crowd reactions to deep hits.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
	public class ResolveBallHitEventMomentConfig : MomentConfigEventDriven, IFastAccess
    {
		/// <summary>
		/// Uses GameEventIds.Manual_BallHit, a different constant from the BallManuallyHit one used
		/// by ManualBallHitEventMomentConfig.
		/// </summary>
		public override string TriggerOnGameEvent => GameEventIds.Manual_BallHit;

		AudioInfo m_bigHit;
		public AudioInfo BigHit { set {m_bigHit = value;} }

		AudioInfo m_sweetSpotHit;
		public AudioInfo SweetSpotHit { set {m_sweetSpotHit = value;} }

		AudioInfo m_standardHit;

		public AudioInfo StandardHit { set {m_standardHit = value;} }

		AudioInfo m_hitWithTip;
		public AudioInfo HitWithTip { set {m_hitWithTip = value;} }

		AudioInfo m_standardHitEffort;
		public AudioInfo StandardHitBallEffort { set {m_standardHitEffort = value;} }

		AudioInfo m_perfectHitEffort;
		public AudioInfo PerfectHitBallEffort { set {m_perfectHitEffort = value;} }

		/// <summary>
		/// The home and away entries are kept apart, so each side's crowd reaction is set on its
		/// own.
		/// </summary>
		AudioInfo m_homeDeepHit;
		public AudioInfo HomeDeepHitCrowd { set {m_homeDeepHit = value;} }

		AudioInfo m_awayDeepHit;
		public AudioInfo AwayDeepHitCrowd { set {m_awayDeepHit = value;} }
	}
}
