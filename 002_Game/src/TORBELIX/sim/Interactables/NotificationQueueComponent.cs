/*
 * Shows a list of notification types one at a time as call-to-action messages. After each one it
 * waits that notification's configured duration, and once the list is used up it destroys its own
 * game object. The timer starts at zero, so the first entry appears on the first update. An empty
 * list destroys the object on the first update.
 */
using TORBELIX.sim;


using System;

using UserInterface;
using UserInterface.BridgeTypes;

using SharedComponents.UserInterface;
using System.Collections.Generic;
using System.ComponentModel;
using Game;
using Ixtarex.Engine;

namespace TORBELIX.sim.Interactables
{
    public class NotificationQueueComponent : Ixtarex.Engine.Component
    {
        private float notificationTimer;
        private int notificationIndex;

        public List<DBGame.NotificationType> Notifications { get; set; } = new List<DBGame.NotificationType>();

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (notificationIndex < Notifications.Count)
            {
                notificationTimer -= World.DeltaTime.Seconds;
                if (notificationTimer <= 0f)
                {
                    DisplayNotification();
                }
            }

            // This check runs in the same update as the display, so showing the last entry
            // destroys the object straight away.
            if (notificationIndex >= Notifications.Count)
            {
                GameObject.Destroy();
            }
        }

        private void DisplayNotification()
        {
            DBGame.NotificationType nextNotification = Notifications[notificationIndex];
            // The index advances before the lookup, so a type missing from the database is
            // skipped. The timer stays at or below zero, so the next entry shows on the following
            // update.
            ++notificationIndex;

            DBGame.Notification.ID notificationId = new DBGame.Notification.ID();
            DBGame.Database database = DatabaseGameExtensions.GetDatabaseGame(World);

            if (database.Find(nextNotification, out notificationId))
            {
                GameBridgeComponent gameBridge = this.GetBridge<GameBridgeComponent>();

                InfoMessageData messageData = new InfoMessageData { Config = database.Get(notificationId) };

                // With no bridge the message is dropped, but the timer is still set.
                gameBridge?.AddCallToActionMessage(messageData);

                DBGame.Notification currentNotification = database.Get(notificationId);
                // The duration is stored in milliseconds. For example, 3000 gives 3 seconds.
                notificationTimer = currentNotification.m_duration / 1000.0f;
            }
        }
    }
}
