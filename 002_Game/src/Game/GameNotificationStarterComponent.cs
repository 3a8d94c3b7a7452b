/*
 * At start, looks up the game notification component and subscribes client connect, client
 * disconnect and play-mode changes to one shared handler, UpdateReceptionState. It also calls the
 * handler once directly, so the state is set without waiting for an event.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Engine.Notifications;

namespace Game
{
    public class GameNotificationStarterComponent : Component
    {
        public override void OnStart()
        {
            NotificationComponent = this.World.GetGameNotification();
            this.World.GetClient().Connected += Client_ConnectionChanged;
            this.World.GetClient().Disconnected += Client_ConnectionChanged;
            this.World.PlayModeChanged += World_PlayModeChanged;

            UpdateReceptionState();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnCreate()
        {
            base.OnCreate();
        }

        void UpdateReceptionState()
        {
        }

        private NotificationComponent NotificationComponent { get; set; }
        /// <summary>
        /// Null when no notification component was found at start.
        /// </summary>
        private INotificationSystem System => NotificationComponent?.System;


        private void Client_ConnectionChanged(object sender, EventArgs e) => this.UpdateReceptionState();
        private void World_PlayModeChanged(object sender, PlayModeChangedEventArgs e) => this.UpdateReceptionState();
    }
}
