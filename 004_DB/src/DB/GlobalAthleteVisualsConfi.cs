/*
 * Athlete visual settings held in a single object with no id: body normal maps, bone names for
 * sunglasses and cap, fade-out times for each way an athlete leaves play, catch stance distances,
 * pitcher peek times, fake ball chaser counts and dugout idle wait ranges.
 */
namespace DB
{
	public class GlobalAthleteVisualsConfi
	{
		public string m_bodyNormalMap;
		public string m_femaleBodyNormalMap;
		public string m_sunglassesBone;
		public string m_capBone;
		public string m_shadowMesh;
		/// <summary>
		/// Typed link to the PantType row used as long pants.
		/// </summary>
		public PantType.ID m_longPantType;
		public float m_runScoredAthleteFadeOutTime;
		public float m_strikeOutAthleteFadeOutTime;
		public float m_catchOutBatterFadeOutTime;
		public float m_forceOutAthleteFadeOutTime;
		public float m_tagOutAthleteFadeOutTime;
		public float m_ballPreCatchConeGirth;
		public float m_requiredPreAirCatchStanceDistanceFromBall;
		public float m_requiredPreChestCatchStanceDistanceFromBall;
		public float m_requiredPreGroundCatchStanceDistanceFromBall;
		public float m_requiredTimeGapForBaseSlide;
		public float m_fumbledBallPickupAnimationDuration;
		public float m_lookAtInterpolationSpeed;
		public float m_pitcherPeekAtBaseMinTime;
		public float m_pitcherPeekAtBaseMaxTime;
		public float m_catcherPlaneOffset;
		public float m_buntPlaneOffset;
		/// <summary>
		/// Min and max bound how many fake ball chasers are used.
		/// </summary>
		public int m_minFakeBallChasers;
		public int m_maxFakeBallChasers;
		/// <summary>
		/// Min and max bound the wait before a dugout athlete changes posture.
		/// </summary>
		public float m_dugoutIdleChangePostureWaitTimeMin;
		public float m_dugoutIdleChangePostureWaitTimeMax;
	}
}
