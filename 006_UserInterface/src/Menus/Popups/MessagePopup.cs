using UserInterface.Core.Navigation;

namespace UserInterface.Menus.Popups
{
    /// <summary>
    /// The baseball menus' message popup, loaded through GameState with a ParameterContainer that holds its message key
    /// (e.g. "Confirm_ResetProfile") and what it calls back.
    /// </summary>
    public class MessagePopup : MenuPlus
    {
    }
}
