namespace UserInterface.Menus.Training
{
    public class Enums
    {
        public static object Stats { get; set; }
    }
}
