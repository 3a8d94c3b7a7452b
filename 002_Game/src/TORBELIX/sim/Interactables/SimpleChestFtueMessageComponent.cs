/*
 * Shows the chest FTUE call-to-action message the first time the SimpleChestComponent on the same
 * object reports a spawn. The handler removes itself before doing any work, so later spawns show
 * nothing.
 */
using Game;
using Ixtarex.Engine;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;

namespace TORBELIX.sim.Interactables
{
    public class SimpleChestFtueMessageComponent : Ixtarex.Engine.Component
    {
        public override void OnStart()
        {
            base.OnStart();

            // Assumes a SimpleChestComponent is on the same object.
            SimpleChestComponent simpleChestComponent = GetComponent<SimpleChestComponent>();
            simpleChestComponent.OnChestSpawn += OnChestSpawn;
        }

        private void OnChestSpawn(SimpleChestComponent instance)
        {
            instance.OnChestSpawn -= OnChestSpawn;

            DBGame.NotificationType messageContext = DBGame.NotificationType.ChestFtue;
            DBGame.Notification.ID messageId = default;

            DBGame.Database databaseGame = World.GetDatabaseGame();
            // If no ChestFtue notification is configured, nothing is shown. The ?. call also skips
            // the message when no bridge is found.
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
