using Ixtarex.Engine;

namespace Game
{
    public partial class NetworkTimeComponent
    {
        /// <summary>Takes the loaded profile's data-collection choice.</summary>
        private void ProcessProfileData()
        {
            m_dataCollectionEnabled = ProfileManager.DataCollectionEnabled;
        }
    }

    public partial class ProfileManagerComponent
    {
        /// <summary>Whether the player lets data be collected. The arena profile keeps no such choice of its
        /// own: it is the engine's statistics consent.</summary>
        public bool DataCollectionEnabled => Statistician.DataCollectionEnabled;
    }
}
