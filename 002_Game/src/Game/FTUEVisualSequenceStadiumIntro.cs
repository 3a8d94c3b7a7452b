/*
 * A variant of the stadium intro sequence for the FTUE that overrides the
 * camera-cinematic-finished and skipped-sequence hooks and adds a popup-closed handler.
 */
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Util;
using SharedComponents;

namespace Game
{
	public class FTUEVisualSequenceStadiumIntro : VisualSequenceStadiumIntro
	{
		public override void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
		{
		}

		protected void OnPopupMessageClosed()
		{
		}

		protected override void OnSkippedSequence(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}
	}
}
