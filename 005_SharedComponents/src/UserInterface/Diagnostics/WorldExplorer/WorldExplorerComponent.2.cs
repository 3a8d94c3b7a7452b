/*
 * A debug component that opens the WorldExplorer menu on the shared DebugComponent.MenuStack,
 * pointed at TargetGameObject. Visibility is worked out from the menu stack, not from a stored
 * flag. The explorer options are copied onto the explorer each time it is shown, so changes made
 * while it is open apply only once it is reopened.
 */
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.Math;

namespace SharedComponents.UserInterface.Diagnostics.WorldExplorer
{
    [Component("Debug/DebugMenu", dependency:false)]
    public class WorldExplorerComponent : DebugComponent
    {
        public GameObject TargetGameObject { get; set; }

        // The explorer's options, given to it each time it is shown.
        public bool AutoSetPropertiesOnChange { get; set; }
        public bool ShowMethodsBeforeProperties { get; set; }
        public bool OrderAlphabetically { get; set; } = true;

        public WorldExplorerComponent()
        {
            ToggleKey = Key.D;
            ToggleTapSequence = "0244";
        }

        /// <summary>
        /// True only when the top menu is exactly a WorldExplorer; a subclass, an empty stack or a
        /// null stack all count as hidden.
        /// </summary>
        public override bool Visible => DebugComponent.MenuStack?.Top?.GetType() == typeof(WorldExplorer);

        /// <summary>
        /// The base shutdown runs first, and then the explorer is removed.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            WorldExplorer.Remove();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                // The options are set after AddTo, on the instance it shows.
                WorldExplorer.AddTo(SwfComponent, DebugComponent.MenuStack, TargetGameObject);
                WorldExplorer.Instance.AutoSetPropertiesOnChange = AutoSetPropertiesOnChange;
                WorldExplorer.Instance.ShowMethodsBeforeProperties = ShowMethodsBeforeProperties;
                WorldExplorer.Instance.OrderAlphabetically = OrderAlphabetically;
            }
            else
            {
                WorldExplorer.Remove();
            }
        }

    }
}
