/*
 * Popup kinds; ConfirmationPopup is another name for Confirmation and has the same value.
 */
namespace UserInterface.BridgeTypes
{
    public enum PopupType
    {
        Notification,
        Confirmation,
        SpectatorInfo,
        UpdateLatestOptional,
        ConfirmationPopup = Confirmation,
    }
}
