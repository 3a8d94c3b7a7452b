/*
 * Base for match-side client objects. It holds a shared object id, the match controller
 * (protected, assigned by subclasses such as BallVisual in OnStart) and an event trigger.
 * Registration stores the id, registers the object with the controller, and, when both exist,
 * forwards three CPU events to the trigger.
 */
namespace Game
{
	using Ixtarex.Engine;
	using Ixtarex.Logs;
	using Ixtarex.Util;
	
	public class ClientGameObject : Component
	{
		GameEventTriggerComponent m_eventTrigger;
		protected ClientMatchController m_matchController;
        SharedObjectId objectId;

		public SharedObjectId ObjectId
		{
			get { return this.objectId; }
			private set { this.objectId = value; }
		}

		public ClientMatchController MatchController
		{
			get { return this.m_matchController; }
		}

		public GameEventTriggerComponent GameEventTrigger
		{
			get { return this.m_eventTrigger; }
		}

		public virtual void Hide()
		{
			this.GameObject.IsActive = false;
		}

		public virtual void Show()
		{
			this.GameObject.IsActive = true;
		}

		/// <summary>
		/// The controller is only used if a subclass has already set it. Without it the id is
		/// stored but nothing is registered or subscribed.
		/// </summary>
		public virtual void OnClientObjectRegistered(SharedObjectId id)
		{
			this.ObjectId = id;

			if (this.MatchController != null)
			{
				this.MatchController.RegisterObject(this);
			}

			if (this.GameEventTrigger != null && this.MatchController != null)
			{
				// The handlers are lambdas and are added on each registration.
				this.MatchController.EventManager.RegisterForEvent(GameEventId.CPU_Play, (triggeredEvent, sender, args) =>
				{
					this.GameEventTrigger.Trigger(triggeredEvent.Id, null, args);
				});

				this.MatchController.EventManager.RegisterForEvent(GameEventId.CPU_Event_Instant, (triggeredEvent, sender, args) =>
				{
					this.GameEventTrigger.TriggerInstant(args);
				});

				this.MatchController.EventManager.RegisterForEvent(GameEventId.CPU_Event_Box, (triggeredEvent, sender, args) =>
				{
					// Argument 0 holds the point id and arguments 1 to 3 the box coordinates,
					// which are wrapped in a new CPU_Play event.
					int point = args[0, 0];
					Ixtarex.Engine.Vector3 box = new Ixtarex.Engine.Vector3(args[0, 1], args[0, 2], args[0, 3]);

					this.GameEventTrigger.EventBoxWarp(new GameEvent(-1, GameEventType.CPU_Play, (GameEventId)point, box, -1));
				});
			}
		}
	}
}
