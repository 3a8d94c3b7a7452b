/*
 * Holds an FTUE configuration and an IsPerformingFTUE flag, and declares handlers for FTUE start
 * requests, profile swaps, match level loads, match setup, premature finish and match end. The
 * configuration can only be written from outside. LoadFTUE is exposed as an editor verb. Two
 * setters take the viewed status for the normal and career FTUE.
 */
using Ixtarex.Engine;
using Ixtarex.Sequences;
using Ixtarex.Templates;
using Ixtarex.Util;
using SharedComponents;
using BaseballEventArgs = SharedComponents.BaseballEventArgs;

namespace Game {
	public class FTUEManager : Component {
		private FTUEConfig m_ftueConfig;

		public FTUEConfig FTUEConfig {
			set { m_ftueConfig = value; }
		}

		/// <summary>
		/// Public read, protected write: only this class and subclasses can change the flag.
		/// </summary>
		public bool IsPerformingFTUE { get; protected set; }

		[Verb]
		public void LoadFTUE() {
		}

		public override void OnStart() {
		}

		public override void OnStop() {
		}

		/// <summary>
		/// Set HasViewedFTUE status on player profile
		/// This is server side persistence for possible allocation to account
		/// and does NOT modify tutorial_shown!
		/// </summary>
		/// <param name="hasViewedFTUE"></param>
		public void SetFTUEViewedStatus(bool hasViewedFTUE) {
			// G11191

		}

		public void SetCareerFTUEViewedStatus(bool hasViewedFTUE) {
		}
		
		/// <summary>
		/// Same handler shape (event, sender, args) as the other On handlers here; OnMatchLevelLoad
		/// instead takes a World loading event.
		/// </summary>
		protected void OnStartFTUERequested(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args) {
		}

		protected void OnProfileSwap(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args) {
		}

		protected void OnMatchLevelLoad(object sender, World.LoadingEventArgs e) {
		}

		protected void ListenForFTUEMatchEvents() {
		}

		protected void StopListeningForFTUEMatchEvents() {
		}

		protected void OnMatchSetupCompleted(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args) {
		}

		protected void SkipFTUE() {
		}

		protected void OnFTUEPrematurelyFinished(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args) {
		}

		protected void OnMatchFinished(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args) {
		}
		
		protected void EndFTUE() {
		}
		
		private void CompleteCareerFTUE() {

		}
	}
}
