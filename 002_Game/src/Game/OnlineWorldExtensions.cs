/*
 * Each method is a one-line shortcut that asks the world for one online manager by type through
 * GetGlobalComponent, so call sites read world.GetClan() instead of naming the component type.
 */
using System.Linq;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// The world's online components: each is the first of its kind in the world.
    /// </summary>
    public static class OnlineWorldExtensions
    {
        public static CrmManager GetCRM(this World world)
        {
            return world.GetGlobalComponent<CrmManager>();
        }

        public static MessagingManager GetMessaging(this World world)
        {
            return world.GetGlobalComponent<MessagingManager>();
        }

        public static ClanManager GetClan(this World world)
        {
            return world.GetGlobalComponent<ClanManager>();
        }

        /// <summary>
        /// The lookup uses the base type ProfileManagerComponentBase, so callers reach the profile
        /// manager only through that type's members.
        /// </summary>
        public static ProfileManagerComponentBase GetProfileManager(this World world)
        {
            return world.GetGlobalComponent<ProfileManagerComponentBase>();
        }

        public static OnlinePlatformComponent GetOnlinePlatform(this World world)
        {
            return world.GetGlobalComponent<OnlinePlatformComponent>();
        }
    }
}
