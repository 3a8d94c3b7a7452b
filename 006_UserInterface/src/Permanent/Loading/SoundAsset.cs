namespace UserInterface.Permanent.Loading
{
    /// <summary>A sound the UI plays, by its audio.</summary>
    public class SoundAsset
    {
        public SoundAsset(object audio)
        {
            Audio = audio;
        }

        public object Audio { get; }
    }
}
