/*
 * Waits for the gameplay session to reach its Started phase, then shows the game-start FTUE
 * message once. OnStart subscribes to phase changes only if a session component exists. The
 * handler unsubscribes itself on Started, and OnStop removes the handler if it is still attached.
 */
using Ixtarex.Engine;
using UserInterface;
using UserInterface.BridgeTypes;
using Game;
using Game.Components;
using DBGame;
using NotificationType = DBGame.NotificationType;
using SharedComponents.UserInterface;

namespace TORBELIX.sim.Interactibles
{
    public class FtueStartGame : Component
    {
        private GameplaySessionComponent gameplay;
        /// <summary>
        /// True only while OnPhaseChanged is attached. This stops OnStop from detaching a handler
        /// that was never added or has already removed itself.
        /// </summary>
        private bool registeredForOnPhaseChanged;

        public override void OnStart()
        {
            base.OnStart();
            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
            if (gameplay != null)
            {
                gameplay.OnPhaseChanged += OnPhaseChanged;
                registeredForOnPhaseChanged = true;
            }
        }

        public override void OnStop()
        {
            base.OnStop();
            if (registeredForOnPhaseChanged)
            {
                gameplay.OnPhaseChanged -= OnPhaseChanged;
            }
        }

        private void OnPhaseChanged(GameplaySessionComponent.GameSessionPhase previous, GameplaySessionComponent.GameSessionPhase next)
        {
            // Other phases are ignored and the subscription stays in place.
            if(next == GameplaySessionComponent.GameSessionPhase.Started)
            {
                gameplay.OnPhaseChanged -= OnPhaseChanged;
                registeredForOnPhaseChanged = false;

                NotificationType messageContext = NotificationType.GameStartFTUE;
                Notification.ID messageId = default;

                DBGame.Database databaseGame = World.GetDatabaseGame();
                // If no GameStartFTUE notification is configured, the handler has still been
                // removed, so the message will never be shown.
                if (databaseGame.Find(messageContext, out messageId))
                {
                    GameBridgeComponent bridgeComponent = this.GetBridge<GameBridgeComponent>();
                    InfoMessageData messageData = new InfoMessageData();
                    messageData.Config = databaseGame.Get(messageId);
                    bridgeComponent?.AddCallToActionMessage(messageData);
                }
            }
        }
    }
}
