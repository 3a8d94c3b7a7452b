namespace UserInterface.Menus.Main
{
    public class CareerDataManager
    {
        public static object CachedRoyalSystem { get; set; }
    }
}
