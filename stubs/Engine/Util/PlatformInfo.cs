// Stand-in: the platform the program runs on (the Android app), and the application systems of a
// world's application.
namespace Ixtarex.Engine
{
    public static class PlatformInfo
    {
        public enum PlatformType { Editor, Android, IOS, Windows, Mac, Linux }

        /// <summary>The program runs as the Android app.</summary>
        public static PlatformType CurrentPlatform
        {
            get { return PlatformType.Android; }
        }
    }

    public partial class World
    {
        public T GetApplicationSystem<T>() where T : class
        {
            return Application?.GetSystem<T>() ?? GameApplication.Instance?.GetSystem<T>();
        }
    }
}
