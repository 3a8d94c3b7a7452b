/*
 * Visual settings for the whole scene: ball outline, camera shake limits and intensities, and
 * camera and transition timings.
 */
namespace DB
{
	public class GlobalSceneVisualsConfi
	{
		public BallOutlineTypes m_ballOutline;
		public float m_cameraShakeMax;
		public float m_cameraShakeIntensity;
		/// <summary>
		/// Stored as an int rather than a bool.
		/// </summary>
		public int m_cameraShakeEnabled;
		public float m_cameraShakeMinIntensity;
		public float m_cameraShakeMaxIntensity;
		public float m_runBasesCameraDelay;
		public float m_runBasesTransitionDelay;
		public float m_pitchingCameraTransitionTime;
		public float m_minFoulCutTime;
		public float m_fieldStrategyTransitionTime;
	}
}
