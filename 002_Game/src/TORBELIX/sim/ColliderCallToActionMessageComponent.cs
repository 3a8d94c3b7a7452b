/*
 * When the local player's object enters the sibling collider's trigger, looks up the notification
 * for NotificationType in the game database and shows it as a call-to-action message through the
 * UI bridge. The handler is attached in OnStart, so without a collider nothing is ever shown.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using DBGame;
using NotificationType = DBGame.NotificationType;
using Game;

namespace TORBELIX.sim
{
    public class ColliderCallToActionMessageComponent : Component
    {
        public NotificationType NotificationType { get; set; }
        public bool OnlyActivatesOnce { get; set; }

        public override void OnStart()
        {
            ColliderComponent component = GetComponent<ColliderComponent>();
            if (component != null)
                component.OnTriggerEnter += OnTriggerEnter;
        }

        private void OnTriggerEnter(object sender, PhysicsTouchEventArgs e)
        {
            Player player = e.OtherComponent.GetComponent<Player>();

            // Other objects and remote players return here, so they never consume a once-only
            // trigger.
            if (player == null || !player.IsLocalPlayer)
            {
                return;
            }

            var coll = ((ColliderComponent)sender);

            // Unsubscribing comes before the database lookup, so a once-only trigger is spent even
            // if no notification is found.
            if(OnlyActivatesOnce)
            {
                coll.OnTriggerEnter -= OnTriggerEnter;
            }

            var db = World.GetDatabaseGame();
            Notification.ID info = default;
            if (!db.Find(NotificationType, out info))
                return;


            var bridge = SharedComponents.UserInterface.BridgeComponent.GetBridge<UserInterface.GameBridgeComponent>(this);
            
            // If no bridge is returned, the message is dropped.
            bridge?.AddCallToActionMessage(
                                            new UserInterface.BridgeTypes.InfoMessageData()
                                            {
                                                Config = db.Get(info),
                                            }
                                        );
        }
    }
}
