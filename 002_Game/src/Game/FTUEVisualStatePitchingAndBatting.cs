/*
 * A pitching-and-batting visual state that overrides entry, exit, the per-frame update, appearance
 * queueing and swing, hit and miss resolution with empty bodies, so the base behaviour for those
 * calls does not run here.
 */
using SharedComponents;
using Ixtarex.Base;
using SharedComponents.FTUESystem;

namespace Game
{
	// State of the VisualGameLogic
	// Used for FTUE to show Popups before the batting state.
	public class FTUEVisualStatePitchingAndBatting : VisualStatePitchingAndBatting
	{
		public override void OnEnter (GameStateType previousState){}

		public override void OnExit(){}

		public override void Update ( float dt ){}

		protected override void QueueAppearances() {}

		/// <summary>
		/// The progress value passed at swing, hit or miss is ignored.
		/// </summary>
		protected override void ResolveSwingEvent( float progressAtSwing ){}

		protected override void ResolveBallHit( float progressAtHit ){}

		protected override void ResolveMissEvent( float progressAtMiss ) {}

		protected void QueueFTUEPopupMessage(){}

		protected void OnFTUEPitchInfoPopUpClosed( VisualSequence sequence ){}

		protected void OnFTUEBattingInfoPopUpClosed( VisualSequence sequence ){}
	}

}
