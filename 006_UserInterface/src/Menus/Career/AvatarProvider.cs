/*
 * Declares GetMyCustomizedAvatarSlim, which returns the profile-card data of an avatar.
 */
namespace UserInterface.Menus.Career
{
    public class AvatarProvider
    {
        public UserProfileCardData GetMyCustomizedAvatarSlim()
        {
            return default;
        }
    }
}
