/*
 * Starts remote-notification registration only in client worlds, as a background task that the
 * component's cancellation token can stop.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Scene;
using Ixtarex.OnlinePlatform.Announce;
using Ixtarex.Util;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Game
{
    public class GameNotificationBootstrapComponent : Component
    {
        protected override void OnCreate()
        {
            base.OnStart();

            if (!World.IsServer())
            {
                MoreAsync.FireAndForgetTask(RegisterAsync(CancellationToken));
            }
        }

        protected async Task RegisterAsync(CancellationToken ct)
        {
            var notifComp = World.GetGameNotification();
            // If there is no active notification component, or its endpoint is already registered,
            // there is nothing to do, so repeated creations don't register again.
            if (notifComp != null && !notifComp.IsEndPointRegistered)
            {
                await notifComp.RegisterForRemoteNotificationsAsync(ct);
            }
        }
    }
}
