/*
 * Time-driven moment configuration for a reflex catch, not kept in headless mode. Its dive-catch
 * flag can be set from outside but read only within the class.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;

namespace Game
{
    [Component("Moment/Time/ReflexCatchMomentConfig")]
    [KeepInHeadlessMode(false)]
    public class ReflexCatchMomentConfig : MomentConfigTimeDriven
    {
        private const int CATCH_INDEX = 1;

        public bool IsDiveCatch { private get; set; }

        public struct OnEnterBroadcaster
        {
            public World world;
            public bool isDiveCatch;

            /// <summary>
            /// Broadcasts the dive-catch flag only when the world has a sync service. Otherwise it
            /// does nothing.
            /// </summary>
            public void OnEnter()
            {
                if (world.HasSyncService)
                {
                    world.SyncService.BroadcastDiveCatch(isDiveCatch);
                }
            }
        }
    }
}
