namespace UserInterface.Menus
{
    public class LibraryBridgeUtils
    {
        public static object GetCityAbbreviation(object data)
        {
            return default;
        }

        public static object GetLocationById(int value0)
        {
            return default;
        }

        public static LibraryBridgeUtils.GetScreenSizeResult GetScreenSize()
        {
            return default;
        }

        public class GetScreenSizeResult
        {
            public object width { get; set; }
        }
    }
}
