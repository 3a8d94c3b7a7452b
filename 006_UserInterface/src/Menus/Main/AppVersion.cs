/*
 * GetLatest returns a GetLatestResult carrying an untyped Url, alongside a static, settable
 * NeedsUpdate flag.
 */
namespace UserInterface.Menus.Main
{
    public class AppVersion
    {
        public static AppVersion.GetLatestResult GetLatest()
        {
            return default;
        }

        public static bool NeedsUpdate { get; set; }

        public class GetLatestResult
        {
            public object Url { get; set; }
        }
    }
}
