using UserInterface.Services;

namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The avatars the game holds by their path: the home-run stars' avatars (DataController.avatarsProperties).</summary>
    public class AvatarDataController : IAvatarDataController
    {
        /// <summary>Where the home-run legends' avatars are, followed by the legend's id (no file gives it).</summary>
        public const string HomerunPlayerAvatarPath = "Assets/UI/UserAvatars/Homerun/";

        public DB.TransferableStatus GetAvatars(string path, out PeopleAvatar avatar)
        {
            avatar = DataController.avatarsProperties.Exists(p => p.Path == path) ? new PeopleAvatar { Path = path } : null;
            return avatar != null ? DB.TransferableStatus.Success : DB.TransferableStatus.NotFound;
        }
    }
}
