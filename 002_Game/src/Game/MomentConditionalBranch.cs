/*
 * Component pairing a trigger-event string with a list of BranchingMomentTemplate entries; each
 * entry couples a MomentTriggerConditional with an event-driven moment config.
 */
using System.Collections.Generic;
using Game.Sim;
using Ixtarex.Engine;
using Ixtarex.Vine;

namespace Game
{	
	public class MomentConditionalBranch : Component
	{
		private string m_triggerEvent;
		private List<BranchingMomentTemplate> m_branchingMoments;

		public string TriggerEvent
		{
			set { m_triggerEvent = value; }
		}

		public List<BranchingMomentTemplate> BranchingMoments
		{
			set { m_branchingMoments = value; }
		}

		/// <summary>
		/// Takes the same (GameEvent, SharedObjectId, GameEventArgs) parameters as
		/// EventMoment.OnProcessGameEvent, the game-event handler shape.
		/// </summary>
		public void TriggerRandomConditionalPath(GameEvent gameEvent, SharedObjectId sender, Game.GameEventArgs args)
		{
		}

		public MomentConditionalBranch()
		{
		}
	}

	public class BranchingMomentTemplate
	{
		private MomentTriggerConditional m_momentTriggerConditional;
		private MomentConfigEventDriven m_momentConfigEventDriven;

		public MomentTriggerConditional MomentTriggerConditional
		{
			set { m_momentTriggerConditional = value; }
		}

		public MomentConfigEventDriven MomentConfigEventDriven
		{
			set { m_momentConfigEventDriven = value; }
		}
	}
}
