/*
 * Adds members to the partial GenericAudioButton: a Disabled flag, untyped child-state properties,
 * and three state-name constants. The constants reuse cButton's values, reached through the static
 * import of GenericButton, so both classes name the same states.
 */
using static UserInterface.Menus.Shared.Interactive.GenericButton;

namespace SharedComponents.UserInterface.Control
{
    partial class GenericAudioButton
    {
        public bool Disabled { get; set; }

        public const string STATE_DISABLED = cButton.STATE_DISABLED;

        public const string STATE_ROLLOVER = cButton.STATE_ROLLOVER;

        public const string STATE_SELECTED = cButton.STATE_SELECTED;

        public object kChildState_Highlighted { get; set; }

        public object kChildState_Pressed { get; set; }

        public object m_CurChildState { get; set; }
    }
}
