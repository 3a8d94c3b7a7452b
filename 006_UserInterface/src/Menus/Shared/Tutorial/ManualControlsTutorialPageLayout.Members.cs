/*
 * Declares platform checks that take an untyped platform value and always return false as written.
 * CurrentPlatform starts null.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class ManualControlsTutorialPageLayout
    {
        public bool IsAppleMobilePlatformType(object currentPlatform)
        {
            return default;
        }

        public bool IsAppleTVPlatformType(object currentPlatform)
        {
            return default;
        }

        public object CurrentPlatform { get; set; }
    }
}
