namespace UserInterface.Core.Animation.Transitions
{
    public class DataManager
    {
        public static object CareerType { get; set; }

        public static object Context { get; set; }

        public static object PlayType { get; set; }

        public object SetupData { get; set; }
    }
}
