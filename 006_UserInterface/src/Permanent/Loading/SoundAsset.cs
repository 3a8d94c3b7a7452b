namespace UserInterface.Permanent.Loading
{
    public class SoundAsset
    {
    }
}
