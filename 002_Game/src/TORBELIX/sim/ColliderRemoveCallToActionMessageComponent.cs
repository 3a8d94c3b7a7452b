/*
 * Clears the HUD's call-to-action messages when the local player enters this object's trigger.
 * OnStart subscribes to the collider on the same object. The handler ignores everything but the
 * local player, can unsubscribe itself, then asks the game bridge to clear.
 */
using DBGame;
using NotificationType = DBGame.NotificationType;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Util;
using Game;
using Ixtarex.Aspects;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using UserInterface;
using static Ixtarex.Engine.InputManager;
using SharedComponents.UserInterface;

namespace TORBELIX.sim
{
    /// <summary>
    /// Remove call to action text if player interacts with game
    /// </summary>
    public class ColliderRemoveCallToActionMessageComponent : Component
    {
        /// <summary>
        /// When true, the first entry by the local player removes the handler, so later entries do
        /// nothing.
        /// </summary>
        public bool OnlyActivatesOnce { get; set; } = false;
        public override void OnStart()
        {
            // With no collider on this object, no handler is registered and the component never
            // acts.
            var coll = GetComponent<ColliderComponent>();
            if (coll != null)
                coll.OnTriggerEnter += OnTriggerEnter;
        }

        public System.Collections.Generic.List<NotificationType> NotificationTypes { get; set; } = new System.Collections.Generic.List<NotificationType>();

        private void OnTriggerEnter(object sender, PhysicsTouchEventArgs e)
        {
            var player = e.OtherComponent.GetComponent<Player>();
            if (player == null || !player.IsLocalPlayer)
            {
                return;
            }
            var coll = (ColliderComponent)sender;
            if(OnlyActivatesOnce == true)
            {
                // The handler is removed from the sender before clearing, so a once-only component
                // still clears on that first entry.
                coll.OnTriggerEnter -= OnTriggerEnter;
            }
            var databaseGame = World.GetDatabaseGame();
            var hud = BridgeComponent.GetBridge<GameBridgeComponent>(this);
            // The null-conditional call skips clearing when no game bridge is found.
            hud?.ClearCallToActionMessages();
        }
    }
}
