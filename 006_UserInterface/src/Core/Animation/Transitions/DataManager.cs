namespace UserInterface.Core.Animation.Transitions
{
    public class DataManager
    {
        public static object CareerType { get; set; }

        public static object Context { get; set; }

        public static object PlayType { get; set; }

        public object SetupData { get; set; }

        public class CareerTypeType
        {
            public object FriendlyCareer { get; set; }
        }

        public class ContextType
        {
            public UserInterface.Core.Animation.Transitions.DataManager.ContextType getInstance()
            {
                return default;
            }
        }

        public class PlayTypeType
        {
            public object PTFriendlyBBR { get; set; }
        }
    }
}
