namespace UserInterface.Menus
{
    public class LibraryBridgeUtils
    {
        /// <summary>The match locations the library bridge knows, by id.</summary>
        public static readonly System.Collections.Generic.Dictionary<int, UserInterface.Core.Animation.Transitions.LocationData> Locations =
            new System.Collections.Generic.Dictionary<int, UserInterface.Core.Animation.Transitions.LocationData>();

        public static string GetCityAbbreviation(UserInterface.Core.Animation.Transitions.LocationData data)
        {
            return data?.CityAbbreviation;
        }

        /// <summary>The location of that id (one the bridge does not know has only its id).</summary>
        public static UserInterface.Core.Animation.Transitions.LocationData GetLocationById(int id)
        {
            UserInterface.Core.Animation.Transitions.LocationData data;
            return Locations.TryGetValue(id, out data) ? data : new UserInterface.Core.Animation.Transitions.LocationData { Id = id };
        }

        /// <summary>The size of the device's screen (the stage fills it).</summary>
        public static LibraryBridgeUtils.GetScreenSizeResult GetScreenSize()
        {
            return new GetScreenSizeResult { width = Ixtarex.Engine.UI.Flash.Display.Stage.StageWidth };
        }

        public class GetScreenSizeResult
        {
            public float width { get; set; }
        }
    }
}
