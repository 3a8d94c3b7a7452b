using System.Collections.Generic;

namespace UserInterface.Services
{
    public class DataController
    {
        /// <summary>The home run stars' avatars, by content id.</summary>
        public static List<AvatarProperties> avatarsProperties { get; set; } = new List<AvatarProperties>();

        public class AvatarProperties
        {
            public string Path;
            public int HomerunYearsPlayed;
        }
    }
}
