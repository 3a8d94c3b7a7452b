/*
 * Abstract base for moments that keeps the config, match controller, involved athletes, UI
 * message, selected template, reaction shot info and objects to hide, and offers subclasses
 * virtual OnEnter and OnUpdate hooks whose default bodies do nothing.
 */
using System.Collections.Generic;
using Game.Sim;

namespace Game
{
	public abstract class Moment
	{
		private MomentConfig m_momentConfig;
		
		protected List<AthleteVisual> m_athletesInvolved;
		protected ClientMatchController m_matchController;
		protected DB.NotificationId m_uiMessage;
		protected MomentTemplate m_selectedMomentTemplate;
		protected ReactionShotInfo m_reactionShotInfo;
		protected List<ClientGameObject> m_objectsToHide;

		public MomentConfig MomentConfig
		{
			get { return m_momentConfig; }
			protected set { m_momentConfig = value; }
		}

		public Moment(MomentConfig momentConfig, ClientMatchController matchController, List<AthleteVisual> athletesInvolved, Dictionary<string, object> customProperties = null)
		{
		}
		public void QueueMomentVisualSequence()
		{

		}

		/// <summary>
		/// Because the list is passed by ref, this method can reassign the caller's variable, not
		/// only change the list's contents.
		/// </summary>
		public void ProcessMoment(ref List<MomentTemplate> momentsToPickFrom, MomentResult res, float eventStartTime)
		{

		}
		
		protected virtual void OnEnter()
		{
		}

		protected virtual void OnUpdate(float deltaTime)
		{
		}
	}
}
