/*
 * Abstract base for visual sequences driven as game-state handlers. A subclass supplies its type,
 * UI state, athlete list and its OnEnter, Update and OnExit steps. The base holds the match
 * controller, an optional set of allowed state types and a list of queued event arguments.
 * EndSequence stops the outro strategies and notifies the OnSequenceFinished subscriber.
 */
using Ixtarex.StateMachine;
using System.Collections.Generic;
using UserInterface;
using Ixtarex.Util;
using SharedComponents;
using Ixtarex.VSSFramework;
using Ixtarex.Engine.Resources;
using Ixtarex.Engine.Components;
using Game.Components.Model;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Engine.Aspects;
using Commentary = Ixtarex.VSSFramework.Commentary;
using Ixtarex.VSS;
using Jeeves.GameplayLib;
using Game.Events;
using Point = Ixtarex.Casper.Point;
using Ixtarex.Engine.Timeline;
using SignPoster = Ixtarex.VSSFramework.SignPoster;

namespace Game
{
    public abstract class VisualSequence : IGameStateHandler
    {
        public delegate void VisualSequenceEvent(VisualSequence sequence);
        /// <summary>
        /// Set by the owner; EndSequence runs its notification and cleanup only when this is
        /// non-null.
        /// </summary>
        public VisualSequenceEvent OnSequenceFinished;

        protected bool m_doesPauseStateTiming;
        /// <summary>
        /// Created only by the constructor that takes allowed types; after the single-argument
        /// constructor it stays null.
        /// </summary>
        protected HashSet<GameStateType> m_allowedStateTypes;
        protected ClientMatchController m_matchController;
        private List<AthleteVisual> m_involvedAthletes;

		public abstract VisualSequenceType SequenceType { get; }
		public abstract GameUIStateType GetUIStateType();
		public abstract void OnEnter(IGameState state);
		public abstract void OnExit(IGameState state);
		public abstract void Update(IGameState state, float dt);

        protected abstract List<AthleteVisual> AthletesInvolvedInSequence { get; }

		public string SequenceName { get { return this.GetType().Name; } }
		public virtual bool IsSkippable { get { return false; } }

		/// <summary>
		/// Resolved through the game application on every access, so it follows whichever world is
		/// active at that moment.
		/// </summary>
		protected World World { get { return Root.GetGameApplication().WorldManager.ActiveWorld; } }
        protected List<GameEventArgs> QueuedEventArgs { get; private set; }

        public VisualSequence(ClientMatchController matchController)
        {
            m_matchController = matchController;
            // Created once here so QueueEventArgs never meets a null list; nothing in this class
            // clears it.
            QueuedEventArgs = new List<GameEventArgs>();
        }

        public VisualSequence(ClientMatchController matchController, params GameStateType[] allowedTypes)
            : this(matchController)
        {
            m_allowedStateTypes = new HashSet<GameStateType>();
            foreach (GameStateType type in allowedTypes)
            {
                m_allowedStateTypes.Add(type);
            }
        }

        public void QueueEventArgs(GameEventArgs args)
        {
            QueuedEventArgs.Add(args);
        }

        public void ActivateDefaultCamera()
        {
			m_matchController.ActivateDefaultCamera();
		}

		public virtual void EndSequence()
		{
			List<string> themes;
			// Every pooled outro strategy name is stopped, whether or not a handler is attached.
			if (GameObjectPool.GetPooledObjects(HCMSharedObjects.UIIntroToGamePlay_Outro, out themes))
			{
				for (int i = 0; i < themes.Count; i++)
				{
					AnimationStrategy.StopStrategyManually(themes[i]);
				}
			}	

			if (OnSequenceFinished != null)
            {
                // The handler runs first; the pool garbage collection and the unused-asset unload
                // follow, and only when a handler existed.
                OnSequenceFinished(this);
				Game.GameObjectPool.CollectAllGarbage(false);
				Resources.UnloadUnusedAssets();
			}
		}
	}
}
