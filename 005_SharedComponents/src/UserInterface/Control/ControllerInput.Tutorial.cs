namespace SharedComponents.UserInterface.Control
{
    /// <summary>What the help pages (006 Menus/Shared/Tutorial) read of the input: the platform group it comes
    /// from and its keyboard locale (e.g. "fr-FR"), as the platform reports them.</summary>
    public partial class ControllerInput
    {
        public global::UserInterface.Menus.Shared.Tutorial.PlatformGroups Platform { get; set; }

        public string Locale { get; set; }
    }
}
