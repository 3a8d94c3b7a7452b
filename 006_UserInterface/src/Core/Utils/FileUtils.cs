namespace UserInterface.Core.Utils
{
    public class FileUtils
    {
        public static object GetOnDeviceAvatarPath(string path)
        {
            return default;
        }
    }
}
