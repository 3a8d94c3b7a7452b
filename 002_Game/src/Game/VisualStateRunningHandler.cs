/*
 * While running, listens for runners arriving at home base and forces the scoreboard to the top
 * for the arriving runner. OnEnter stores the ClientMatchController from state.Data, and both
 * Update and the event handler depend on it; OnExit removes the listener that OnEnter added.
 */
using DB;

namespace Game
{
    /// <summary>
    /// Moves the view to Finished once the server reports Finished and no client-only moment is
    /// updating.
    /// </summary>
    public class VisualStateRunningHandler : IGameStateHandler
    {
        private ClientMatchController m_matchController;

        public void Update(IGameState gameState, float dt)
        {
            var serverState = gameState.ServerStateHandle.State;

            // A client-only moment delays the transition even after the server reports Finished.
            // The transition is requested on each Update while both conditions hold.
            bool isNonServerMomentTriggered = m_matchController.PlayMomentsHandler.IsCurrentUpdatingMomentNonServer;
            if (serverState == TranscientMatchState.Finished && !isNonServerMomentTriggered)
            {
                m_matchController.ViewController.TransitionToMatchState(TranscientMatchState.Finished);
            }
        }

        public void OnEnter(IGameState gameState)
        {
            m_matchController = gameState.Data as ClientMatchController;

           AppManager.Service<GameEventManager>().AddListener(OnRunnerArrivedAtHomeBase, GameEventType.ARRIVED_AT_HOME_BASE);
        }

        public void OnExit(IGameState gameState)
        {
            AppManager.Service<GameEventManager>().RemoveListener(OnRunnerArrivedAtHomeBase, GameEventType.ARRIVED_AT_HOME_BASE);
        }

        protected void OnRunnerArrivedAtHomeBase(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Events whose Object is not an AthleteVisual are ignored.
            AthleteVisual runnerVisual = args.Object as AthleteVisual;

            if (runnerVisual != null)
            {
                m_matchController.UserInterfaceState.SetForceUnityScoreboardToTop(runnerVisual);
            }
        }
    }
}
