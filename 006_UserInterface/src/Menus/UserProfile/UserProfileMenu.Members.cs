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

        /// <summary>Loads the avatar of the player in slot for the menu and hands its loader id and place on.</summary>
        public void LoadUserAvatar(object menuType, int playerSlot, Func<int, UserContainerData, object> onLoaded)
        {
            onLoaded(playerSlot, new UserContainerData { path = Data?.avatarPath });
        }

        public UserProfileCardData Data { get; set; }
    }
}
