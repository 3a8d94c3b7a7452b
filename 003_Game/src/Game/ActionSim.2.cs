/*
 * Declares a table of string keys for AI tuning values and, inside the partial ActionSim, a
 * run-bases state for the first-time flow. FTUESimStateRunBases hands its sim and handlers
 * straight to SimStateRunBases, so it keeps that parent's RunBases state type and its RoundEnd
 * successor.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	/// <summary>
	/// Each constant's value is its own name spelled out, so PossibleOutThreshold equals
	/// nameof(PossibleOutThreshold); changing a value without its name breaks that match.
	/// </summary>
	public static class AIProperties
	{
		public const string PossibleOutThreshold = "PossibleOutThreshold";
		public const string EasyOutThreshold = "EasyOutThreshold";
		public const string PossibleOutValue = "PossibleOutValue";
		public const string ForcedOutScalar = "ForcedOutScalar";
		public const string EasyOutValue = "EasyOutValue";
		public const string QuickLastOutBonus = "QuickLastOutBonus";
		public const string StopScoringRunBonus = "StopScoringRunBonus";
		public const string LeadingRunnerBonus = "LeadingRunnerBonus";
		public const string RolesAffinity = "RolesAffinity";
		public const string IndecisionTime = "IndecisionTime";
		public const string BadDecisionThreshold = "BadDecisionThreshold";
		public const string BadDecisionChance = "BadDecisionChance";
		public const string CutLeway = "CutLeway";
		public const string InteractionType = "InteractionType";
		public const string ActionOnArrival = "ActionOnArrival";
		public const string Role = "Role";
		public const string LeftAnchorName = "LeftAnchorName";
		public const string RightAnchorName = "RightAnchorName";
	}

	public partial class ActionSim
	{
		/// <summary>
		/// Adds no StateType or GetNextState of its own, so the state machine sees it as a RunBases
		/// state that moves on to RoundEnd.
		/// </summary>
		public class FTUESimStateRunBases : SimStateRunBases
		{
			protected class SimulationData
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				public SimulationData()
				{
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FTUESimStateRunBases()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FTUESimStateRunBases(ActionSim sim, params SimActionHandler[] actionHandlers)
				: base(sim, actionHandlers)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected void MoveSelectedBallOwnerToCatchBall()
			{
			}
		}
	}
}
