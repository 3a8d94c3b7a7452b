/*
 * Moments component that turns the settings' templates into event-driven moments: Init runs the
 * base Init, which keeps the match controller, then creates an empty config-to-moment dictionary.
 * RegisterEventDrivenMoments walks the plain templates first and the branching templates second,
 * passing each qualifying one to RegisterOneEventDrivenMoment.
 */
using System.Collections.Generic;
using Game.Base.Components.Gui;
using Ixtarex.Vine;
using Ixtarex.Vine.Components;
using Ixtarex.Vine.SceneComponents;

namespace Game
{
	public partial class EventMomentsComponent : MomentsComponent
	{
		private Dictionary<MomentConfigEventDriven, EventMoment> m_eventDrivenMomentConfigs;

		public override void Init(ClientMatchController matchController)
		{
			base.Init(matchController);

			m_eventDrivenMomentConfigs = new Dictionary<MomentConfigEventDriven, EventMoment>();
		}

		public void RegisterEventDrivenMoments()
		{
			foreach (MomentTemplate momentTemplate in settings.momentTemplates)
			{
				// A template qualifies only when its event-driven config is non-null and its
				// trigger is not GameEvent.None; every other template is skipped without error.
				if (momentTemplate.MomentConfigEventDriven != null && momentTemplate.MomentConfigEventDriven.TriggerOnGameEvent != GameEvent.None)
				{
					RegisterOneEventDrivenMoment(momentTemplate);
				}
			}

			foreach (BranchingMomentTemplate branchingMomentTemplate in settings.branchingMomentTemplates)
			{
				if (branchingMomentTemplate.MomentConfigEventDriven != null &&
				    branchingMomentTemplate.MomentConfigEventDriven.TriggerOnGameEvent != GameEvent.None)
				{
					RegisterOneEventDrivenMoment(branchingMomentTemplate);
				}
			}
		}
		
		protected override void OnDestroy()
		{
			UnsubscribeEvents();
		}

	}
}
