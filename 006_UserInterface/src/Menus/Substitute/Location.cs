namespace UserInterface.Menus.Substitute
{
    public class Location
    {
        public static object SubstituteMenu { get; set; }
    }
}
