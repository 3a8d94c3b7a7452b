namespace UserInterface.Core.Navigation
{
    public class MenuData
    {
        public int index { get; set; }

        public static MenuSection section { get; set; }
    }
}
