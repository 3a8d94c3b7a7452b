namespace UserInterface.Menus.Customization
{
    public class AthletesButton
    {
    }
}
