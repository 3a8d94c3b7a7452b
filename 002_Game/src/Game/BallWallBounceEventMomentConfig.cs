/*
 * Configures a moment that fires on the wall-bounce game event, with write-only settings for an
 * action label, an audio variable key, and minimum and maximum values for speed and for volume.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;

namespace Game
{
	[Component("Moment/Time/BallWallBounceEventMomentConfig")]
	[KeepInHeadlessMode(false)]
	public class BallWallBounceEventMomentConfig : MomentConfigEventDriven, IFastAccess
	{
		/// <summary>
		/// The moment is raised only when the GameEventIds.Walls_Bounce event is broadcast.
		/// </summary>
		public override string TriggerOnGameEvent => GameEventIds.Walls_Bounce; 

		string m_wallBounceActionLabel;
		public string WallBounceActionLabel { set => m_wallBounceActionLabel = value; }

		string m_ballVolumeAudioVariableKey;
		public string BallVolumeAudioVariableKey { set => m_ballVolumeAudioVariableKey = value; }

		/// <summary>
		/// None of the four speed and volume bounds has a default, so each stays zero until set.
		/// </summary>
		float m_minSpeed;
		public float MinSpeed { set => m_minSpeed = value; }

		float m_maxSpeed;
		public float MaxSpeed { set => m_maxSpeed = value; }

		float m_minVolume;
		public float MinVolume { set => m_minVolume = value; }

		float m_maxVolume;
		public float MaxVolume { set => m_maxVolume = value; }
	}
}
