/*
 * Declares two Hint subtypes for main menu help buttons, and only the first of them overrides
 * Width.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class HelpMainMenuButton : Hint
    {
        /// <summary>
        /// Only set is overridden, so any read of Width uses Hint's getter.
        /// </summary>
        public override float Width
        {
            set
            {
                background.width = value;
            }
        }
    }

    /// <summary>
    /// This type does not derive from HelpMainMenuButton, so assigning Width here does not resize
    /// background through that override.
    /// </summary>
    public class HelpMainMenuTeamReportButton: Hint
    {
    }
}
