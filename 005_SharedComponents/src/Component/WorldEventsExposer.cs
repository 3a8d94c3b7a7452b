/*
 * Exposes lifecycle moments as scriptable events. OnUpdate checks a three-state flag so the
 * flash-safe start event fires once each time the state moves to c_safe.
 */
using Ixtarex.Engine;
using Ixtarex.Sequences;
using System;

namespace SharedComponents.Component
{
	[Scriptable]
	public class WorldEventsExposer : global::Ixtarex.Engine.Component
	{
		[Scriptable]
		public event System.EventHandler OnStartEvent;

		[Scriptable]
		public event System.EventHandler OnPostStartEvent;

		[Scriptable]
		public event System.EventHandler OnFlashSafeStartEvent;

		[Scriptable]
		public event System.EventHandler OnUpdateEvent;

		[Scriptable]
		public event System.EventHandler<SharedComponents.Utility.GenericEventArgs<Ixtarex.Engine.RenderInfo>> OnGraphicsUpdateEvent;

		protected enum FlashCallState
		{
			/// <summary>
			/// c_notSafe is 0, the field's default, so a new component starts in that state.
			/// </summary>
			c_notSafe = 0,
			c_safe = 1,
			c_called = 2
			}

		protected FlashCallState m_flashCallState;

		public override void OnStart()
		{
		}

		public override void OnPostStart()
		{
		}

		public override void OnUpdate()
		{
			// This check runs before OnUpdateEvent, so in that update subscribers get the
			// flash-safe event first. Moving to c_called stops it from repeating in later updates.
			if (m_flashCallState == FlashCallState.c_safe)
			{
				// The null-conditional invoke does nothing when there are no subscribers, and null
				// is passed as the event args.
				OnFlashSafeStartEvent?.Invoke(this, null);
				m_flashCallState = FlashCallState.c_called;
			}
			OnUpdateEvent?.Invoke(this, null);
		}

		public override void OnRender(RenderInfo renderInfo)
		{
		}

	}
}
