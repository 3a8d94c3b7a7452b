namespace UserInterface.Menus.Customization
{
    public class AthletesButton
    {
        public void focus()
        {
        }
    }
}
