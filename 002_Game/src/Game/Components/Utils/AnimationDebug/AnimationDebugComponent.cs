/*
 * Editor debug panel for one athlete's animation. Its boolean setters store which sections to
 * show. Choosing an athlete stores it and makes Dict hold that single entry. The
 * ViewAthleteAnimation verb switches on debug visuals, on the athlete's owner or else its parent,
 * and copies the flags to the athlete's animation controller. Each update rebuilds the info text
 * from the selected athlete.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Utils.AnimationDebug
{
	[Component("Debug/AnimationInfo")]
	public class AnimationDebugComponent : Component
	{
		#region Caching
		private const string CacheOptions = "Options";
		private bool showGeneralInfo;
		private bool showVariables;
		private bool showBlendTree;
		private bool showStates;
		private bool showFilters;
		private bool showEvents;
		private bool showTrackWeightTables;
		#endregion

		[Category(CacheOptions)]
		public bool ShowGeneralInfo { set { showGeneralInfo = value; } }

		[Category(CacheOptions)]
		public bool ShowVariables { set { showVariables = value; } }

		[Category(CacheOptions)]
		public bool ShowBlendTree { set { showBlendTree = value; } }

		[Category(CacheOptions)]
		public bool ShowStates { set { showStates = value; } }

		[Category(CacheOptions)]
		public bool ShowFilters { set { showFilters = value; } }

		[Category(CacheOptions)]
		public bool ShowEvents { set { showEvents = value; } }

		[Category(CacheOptions)]
		public bool ShowTrackWeightTables { set { showTrackWeightTables = value; } }

		[Category(CacheOptions)]
		public Dictionary<string, AthleteVisual> Dict { get; } = new Dictionary<string, AthleteVisual>();

		[Category(CacheOptions)]
		[Choice("Dict")]
		public AthleteVisual SelectAthleteAnimationDebug
		{
			set
			{
				// Each pick clears Dict, so it never holds more than the one athlete under the key
				// "athlete".
				m_athleteVisual = value;
				Dict.Clear();
				Dict["athlete"] = value;
				athleteAnimationDebugTarget = Dict["athlete"];
			}
		}

		public AthleteVisual athleteAnimationDebugTarget;

		/// <summary>
		/// The flags are copied only when this verb runs, so changing a toggle later has no effect
		/// until it is run again.
		/// </summary>
		[Category(CacheOptions)]
		[Verb("ViewAthleteAnimation")]
		public void ViewAthleteAnimationDebugTarget()
		{
			if(m_athleteVisual != null)
			{
				EntityDebugVisualsComponent edvc = m_athleteVisual.GetOwner().GetComponent<EntityDebugVisualsComponent>();
				if(edvc != null)
				{
					edvc.enabled = true;
					edvc.debugType = EntityDebugVisualsComponent.DebugType.BBAnimation;
				}
				else
				{
					// Used only when the owner has no such component; if the parent has none
					// either, no visuals are enabled.
					EntityDebugVisualsComponent edvc1 = m_athleteVisual.GetParent().GetComponent<EntityDebugVisualsComponent>();
					if (edvc1 != null)
					{
						edvc1.enabled = true;
						edvc1.debugType = EntityDebugVisualsComponent.DebugType.BBAnimation;
					}
				}

				AnimationController ac = m_athleteVisual.GetAnimationController();
				if(ac != null)
				{
					// Master switch for the controller's debug output: on if any section is
					// selected, for example only ShowEvents.
					ac.ShowDebugInfo = showBlendTree || showEvents || showFilters || showGeneralInfo || showStates || showTrackWeightTables || showVariables;
					ac.debugInfo.ShowBlendTree = showBlendTree;
					ac.debugInfo.ShowEvents = showEvents;
					ac.debugInfo.ShowFilters = showFilters;
					ac.debugInfo.ShowGeneralInfo = showGeneralInfo;
					ac.debugInfo.ShowStates = showStates;
					ac.debugInfo.ShowTrackWeightTables = showTrackWeightTables;
					ac.debugInfo.ShowVariables = showVariables;
				}
			}
		}

		#region Caching
		private const string CacheAthleteAnimationData = "Athlete Animation Data";
		#endregion

		private string athleteAnimationInfo;
		[InfoText]
		[Browsable(true)]
		[Category(CacheAthleteAnimationData)]
		public string AthleteAnimationInfo { get { return athleteAnimationInfo; } set { athleteAnimationInfo = value; } }


		private Dictionary<string, AthleteVisual> athleteTargets;
		private AthleteVisual m_athleteVisual;

		public override void OnUpdate()
		{
			if(m_athleteVisual != null)
			{
				// Reassigned each frame, so text typed into AthleteAnimationInfo is overwritten on
				// the next update.
				athleteAnimationInfo = m_athleteVisual.GetAnimationInfo();

				if (m_athleteVisual.itemHeld != null)
				{
					athleteAnimationInfo += "Athlete's Attachment Name: " + m_athleteVisual.itemHeld.Name + "\n";

					// Adds a second line telling whether the held item's parent has a flipped
					// scale.
					bool isFlipped = m_athleteVisual.itemHeld.parent.GetFlippedScale();
					athleteAnimationInfo += "Athlete's Attachment Flipped: " + isFlipped + "\n";
				}
			}
		}
	}
}
