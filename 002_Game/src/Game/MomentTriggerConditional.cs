/*
 * Serializable condition types that decide whether a moment may fire: the abstract base declares
 * CanTrigger, which receives the client match controller and returns a bool. Each leaf subclass
 * stores one criterion, a HomeOrAway, RoundOutcome or Side value, through a write-only property.
 * The And and Or subclasses hold lists typed as the base class, so conditions can nest into trees
 * of any depth.
 */
using System;
using System.Collections.Generic;
using Game.Base.Components.Util;
using Game.Sim;

namespace Game
{
	[Serializable]
	public abstract class MomentTriggerConditional
	{
		/// <summary>
		/// The match controller arrives with each call; none of the condition classes here keeps
		/// one as a field.
		/// </summary>
		public abstract bool CanTrigger(ClientMatchController matchController);
	}
	
	[Serializable]
	public class HomeOrAwayTeamBattingMomentTriggerConditional : MomentTriggerConditional
	{
		private HomeOrAway m_homeOrAway;

		public HomeOrAway HomeOrAway
		{
			set => m_homeOrAway = value;
		}
	}

	[Serializable]
	public class HomeOrAwayTeamMomentTriggerConditional : MomentTriggerConditional
	{
		private HomeOrAway m_homeOrAway;

		public HomeOrAway HomeOrAway
		{
			set => m_homeOrAway = value;
		}
	}
	
	[Serializable]
	public class RoundOutcomeNotMomentTriggerConditional : MomentTriggerConditional
	{
		private RoundOutcome m_roundOutcome;

		public RoundOutcome RoundOutcome
		{
			set { m_roundOutcome = value; }
		}
	}
	
	[Serializable]
	public class SideMomentTriggerConditional : MomentTriggerConditional
	{
		private Side m_side;

		public Side Side
		{
			set { m_side = value; }
		}
	}

	[Serializable]
	public class HomeTeamSideMomentTriggerConditional : MomentTriggerConditional
	{
		private Side m_side;

		public Side Side
		{
			set { m_side = value; }
		}
	}

	[Serializable]
	public class NotHomeRunDerbyTriggerConditional : MomentTriggerConditional
	{
		private Side m_side;

		public Side Side
		{
			set { m_side = value; }
		}
	}

	[Serializable]
	public class AwayTeamSideMomentTriggerConditional : MomentTriggerConditional
	{
		private Side m_side;

		public Side Side
		{
			set { m_side = value; }
		}
	}

	[Serializable]
	public class AndMomentTriggerCondition : MomentTriggerConditional
	{
		private List<MomentTriggerConditional> m_conditions;
		/// <summary>
		/// The And node's list has a plain setter, while the Or node's matching list carries
		/// AllowSelectOfSubclass.
		/// </summary>
		public List<MomentTriggerConditional> Conditions
		{
			set { m_conditions = value; }
		}
	}

	[Serializable]
	public class OrMomentTriggerCondition : MomentTriggerConditional
	{
		private List<MomentTriggerConditional> m_conditions;
		
		[AllowSelectOfSubclass]
		public List<MomentTriggerConditional> Conditions
		{
			set { m_conditions = value; }
		}
	}
}
