using System;
using Ixtarex.Util;

namespace Game
{
    /// <summary>
    /// A profile on a user's object; ProfileLoaded is raised on the world when its values are in place.
    /// </summary>
    public abstract class ProfileComponent : UserComponentBase
    {
        public class ProfileEventArgs : RoutedEventArgs
        {
            public ProfileEventArgs(ProfileComponent profile)
            {
                Profile = profile;
            }

            public ProfileComponent Profile { get; }
        }

        public static readonly RoutedEvent<ProfileEventArgs> ProfileLoaded = new RoutedEvent<ProfileEventArgs>(RoutingStrategy.Direct);
    }
}
