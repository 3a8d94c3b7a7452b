namespace UserInterface.Menus.Shared.Tutorial
{
    public class IOSPlatformInfos
    {
        public static object GetRemapableAppleMobileOS()
        {
            return default;
        }
    }
}
