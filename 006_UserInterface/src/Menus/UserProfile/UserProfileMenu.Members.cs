using System;

namespace UserInterface.Menus.UserProfile
{
    partial class UserProfileMenu
    {
        public void DisableButtons(object _btnAccessPoint)
        {
        }

        public void DisableButtons(object bUTTON_ID, object _btnAccessPoint)
        {
        }

        public void EnableButtons(object _btnAccessPoint)
        {
        }

        public static UserInterface.Menus.UserProfile.UserProfileMenu GetInstance()
        {
            return default;
        }

        public void LoadUserAvatar(object uSER_PROFILE, int value1, Action value2)
        {
        }

        public UserProfileCardData Data { get; set; }
    }
}
