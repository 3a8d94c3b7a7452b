/*
 * An inning-setup visual state whose exit, intro trigger and round-setup handler all return
 * without acting.
 */
using Game;
using Ixtarex.Base;

namespace Game
{
	public class FTUEVisualStateInningSetup : VisualStateInningSetup
	{
		public override void OnExit() {}

		protected override void TriggerIntroSequence(){}

		protected void OnRoundSetupReceived(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args){}
	}

}
