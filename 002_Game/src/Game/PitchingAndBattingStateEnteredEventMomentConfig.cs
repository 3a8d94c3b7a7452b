/*
 * Configures a moment raised when the pitching-and-batting state is entered, holding separate
 * audio entries for the batter's and the pitcher's point of view.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
	public class PitchingAndBattingStateEnteredEventMomentConfig : MomentConfigEventDriven, IFastAccess
    {
		public override string TriggerOnGameEvent => GameEventIds.PitchingAndBatting_StateEntered; 

		private AudioInfo m_batterAudioInfo;

		public AudioInfo BatterPOVAudioInfo { set { m_batterAudioInfo = value;} }

		private AudioInfo m_pitcherAudioInfo;

		public AudioInfo PitcherPOVAudioInfo { set { m_pitcherAudioInfo = value;} }
	}
}
