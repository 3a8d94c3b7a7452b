/*
 * Static FreePowerGlobalAssetData taking a string such as HUDHRMenu's battingTransAvatar.
 */
namespace UserInterface.HUD
{
    public class Resources
    {
        public static void FreePowerGlobalAssetData(string battingTransAvatar)
        {
        }
    }
}
