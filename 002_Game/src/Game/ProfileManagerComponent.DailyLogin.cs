namespace Game
{
    /// <summary>The baseball profile loaded last, as the daily-login and goal managers read it.</summary>
    public partial class ProfileManagerComponent
    {
        /// <summary>A loaded profile: its data and the key it is saved under.</summary>
        public class LoadedProfile
        {
            public ProfileData m_profileData;
            public string m_databaseKey;
        }

        private LoadedProfile currentProfile;
        private bool lastLoadDirty;

        /// <summary>The local player's profile (until a load, the one the goals start in); setting it is a load, which
        /// CheckLastLoadDirty reports once.</summary>
        public LoadedProfile CurrentProfile
        {
            get { return currentProfile ??= new LoadedProfile { m_profileData = m_bbrPlayerProfile }; }
            set
            {
                currentProfile = value;
                lastLoadDirty = true;
            }
        }

        /// <summary>Whether a profile was loaded since the last call.</summary>
        public bool CheckLastLoadDirty()
        {
            bool dirty = lastLoadDirty;
            lastLoadDirty = false;
            return dirty;
        }
    }
}
