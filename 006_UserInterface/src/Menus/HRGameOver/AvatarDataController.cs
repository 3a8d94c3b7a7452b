using System.Collections.Generic;

namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The avatars the game holds, by their path (none until one is added).</summary>
    public class AvatarDataController : IAvatarDataController
    {
        /// <summary>Where the home-run legends' avatars are, followed by the legend's id (no file gives it).</summary>
        public const string HomerunPlayerAvatarPath = "Assets/UI/UserAvatars/Homerun/";

        private readonly Dictionary<string, PeopleAvatar> avatars = new Dictionary<string, PeopleAvatar>();

        public DB.TransferableStatus GetAvatars(string path, out PeopleAvatar avatar)
        {
            return avatars.TryGetValue(path, out avatar) ? DB.TransferableStatus.Success : DB.TransferableStatus.NotFound;
        }
    }
}
