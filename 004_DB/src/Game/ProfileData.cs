namespace Game
{
    /// <summary>A player's saved profile data as the profile manager holds it; the baseball player's is BBRPlayerProfileData.</summary>
    public partial class ProfileData
    {
    }

    public partial class BBRPlayerProfileData : ProfileData
    {
    }
}
