/*
 * Holds one static method taking a UserProfileMenu and an Action<object> named goBack.
 */
using System;

namespace UserInterface.Menus.UserProfile
{
    public class ButtonInputListeners
    {
        public static void RegisterToBackButton(UserProfileMenu value0, Action<object> goBack)
        {
        }
    }
}
