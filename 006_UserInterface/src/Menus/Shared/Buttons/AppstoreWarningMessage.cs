namespace UserInterface.Menus.Shared.Buttons
{
    public class AppstoreWarningMessage
    {
    }
}
