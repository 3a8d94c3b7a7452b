/*
 * Gives UserProfileAvatar a component lookup by clip and string, and a property lookup by name,
 * both returning object.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.UserProfile
{
    partial class UserProfileAvatar
    {
        public object GetComponent(MovieClip _avatar, string value1)
        {
            return default;
        }

        public object getProperty(string value0)
        {
            return default;
        }
    }
}
