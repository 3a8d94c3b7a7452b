using Ixtarex.Engine;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>What the help pages and sections (006 Menus/Shared/Tutorial, Options help) use of the input that
    /// ControllerInput.cs lacks: the platform group it comes from and its keyboard locale (e.g. "fr-FR"), as the
    /// platform reports them; the object it drives (SetTarget) and whether it takes input (its Enabled).</summary>
    public partial class ControllerInput
    {
        public global::UserInterface.Menus.Shared.Tutorial.PlatformGroups Platform { get; set; }

        public string Locale { get; set; }

        public object Target { get; private set; }

        public bool IsEnabled
        {
            get { return Enabled; }
        }

        public void SetTarget(object target)
        {
            Target = target;
        }
    }

    /// <summary>The input of a menu whose tabs are side by side (the help menu): left and right move between them.</summary>
    public class TabMenuController : ControllerInput
    {
        public TabMenuController(World world) : base(world)
        {
        }
    }
}

namespace SharedComponents.UserInterface
{
    /// <summary>The input of a menu whose tabs are stacked (the options Tutorial tab): up and down move between
    /// them. It is made by the tab itself, on the application's world.</summary>
    public class VerticalTabMenuController : SharedComponents.UserInterface.Control.ControllerInput
    {
        public VerticalTabMenuController() : base(Ixtarex.Engine.GameApplication.Instance?.World)
        {
        }
    }
}
