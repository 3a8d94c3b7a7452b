namespace SharedComponents.UserInterface.Control
{
    /// <summary>What the help pages and sections (006 Menus/Shared/Tutorial, Options help) use of the input: the
    /// platform group it comes from and its keyboard locale (e.g. "fr-FR"), as the platform reports them; the
    /// object it drives (SetTarget) and whether it takes input.</summary>
    public partial class ControllerInput
    {
        public global::UserInterface.Menus.Shared.Tutorial.PlatformGroups Platform { get; set; }

        public string Locale { get; set; }

        public object Target { get; private set; }

        public bool IsEnabled { get; set; } = true;

        public void SetTarget(object target)
        {
            Target = target;
        }
    }

    /// <summary>The input of a menu whose tabs are side by side (the help menu): left and right move between them.</summary>
    public class TabMenuController : ControllerInput
    {
    }
}

namespace SharedComponents.UserInterface
{
    /// <summary>The input of a menu whose tabs are stacked (the options Tutorial tab): up and down move between
    /// them.</summary>
    public class VerticalTabMenuController : SharedComponents.UserInterface.Control.ControllerInput
    {
    }
}
