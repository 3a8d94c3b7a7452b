/*
 * Plays configured sound actions on the owning game object in response to gameplay session events,
 * on clients only. OnStart subscribes to the session's phase and focus events when the world is
 * not a server, and OnStop unsubscribes under the same check, so the two must stay paired. A
 * change to the Started phase plays soundActionOnDeactivated, and focus moving to the local Player
 * plays soundActionOnActivated.
 */
using TORBELIX.sim;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;

namespace Game.Components.Utils
{
    [KeepInHeadlessMode(false)]
    public class SoundComponent : Component
    {
        public string soundActionOnActivated
        {
            get;
            set;
        }

        public string soundActionOnDeactivated
        {
            get;
            set;
        }

        public override void OnStart()
        {
            base.OnStart();

            if (!World.IsServer())
            {
                m_gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
                m_gameplay.OnPhaseChanged += OnPhaseChanged;
                m_gameplay.OnClientFocusChanged += ClientFocusChanged;
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            if (!World.IsServer())
            {
                // Relies on m_gameplay having been set in OnStart under the same non-server
                // condition.
                m_gameplay.OnPhaseChanged -= OnPhaseChanged;
                m_gameplay.OnClientFocusChanged -= ClientFocusChanged;
            }
        }

        private void OnPhaseChanged(GameplaySessionComponent.GameSessionPhase previousPhase, GameplaySessionComponent.GameSessionPhase nextPhase)
        {
            switch (nextPhase)
            {
                case GameplaySessionComponent.GameSessionPhase.Started:
                    {
                        GameObject.PlaySound(soundActionOnDeactivated);
                        break;
                    }
            }
        }

        private void ClientFocusChanged(IControllable oldFocus, IControllable newFocus)
        {
            // The new focus must be a Player and also the session's LocalPlayer, so focus on any
            // other controllable plays nothing.
            if (newFocus is Player && newFocus == m_gameplay.LocalPlayer)
            {
                GameObject.PlaySound(soundActionOnActivated);
            }
        }

        private GameplaySessionComponent m_gameplay;
    }
}
