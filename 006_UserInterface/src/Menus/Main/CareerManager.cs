namespace UserInterface.Menus.Main
{
    public class CareerManager
    {
    }
}
