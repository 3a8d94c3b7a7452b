using static UserInterface.Menus.Shared.Interactive.GenericButton;

namespace UserInterface.Menus.Shared
{
    // The customization menu holds this button among its tabs (a GenericTab); what its State and SetText read.
    partial class ClubManagementButton
    {
        /// <summary>A button that takes no touch is disabled.</summary>
        public bool Disabled { get { return !Enabled; } }

        public const string STATE_DISABLED = cButton.STATE_DISABLED;

        public const string STATE_ROLLOVER = cButton.STATE_ROLLOVER;

        public const string STATE_SELECTED = cButton.STATE_SELECTED;
    }
}
