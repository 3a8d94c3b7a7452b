namespace UserInterface.Menus.Main
{
    public class MathUtil
    {
    }
}
