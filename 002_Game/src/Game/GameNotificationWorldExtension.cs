/*
 * Gives a World a shortcut to its first active game notification component, or null when none is
 * active.
 */
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform.Announce;
using System.Linq;

namespace Game
{
    public static class GameNotificationWorldExtension
    {
        public static GameNotificationComponent GetGameNotification(this World world)
        {
            return world.EnumerateActiveComponents<GameNotificationComponent>().FirstOrDefault();
        }
    }
}
