using SharedComponents.UserInterface.Control;

namespace SharedComponents.Framework
{
    /// <summary>
    /// The tutorial over the menus, as the controller input asks of it: whether one is going on, and the control
    /// picked with the gamepad that a highlight step reacts to.
    /// </summary>
    public class TutorialManager
    {
        public static readonly TutorialManager instance = new TutorialManager();

        public bool OngoingTutorial { get; set; }

        /// <summary>The control last picked with the gamepad while a tutorial was going on.</summary>
        public IInteractiveControl HighlightStarter { get; private set; }

        public void HandleHighlightStarterEvent(IInteractiveControl what)
        {
            HighlightStarter = what;
        }
    }
}
