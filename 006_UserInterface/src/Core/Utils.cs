namespace UserInterface.Core
{
    public class Utils
    {
        public static object EntitiesFromState(GameState current)
        {
            return default;
        }

        public static ParameterContainer ExtractParam<T>(object param)
        {
            return default;
        }

        public static int GetDestinationUID()
        {
            return default;
        }

        public static Utils.GetGameManagerResult GetGameManager()
        {
            return default;
        }

        public static object GetLabelHeight(object durationCM)
        {
            return default;
        }

        public static object LocalizeString(object locRarityTextId)
        {
            return default;
        }

        public static AthleteCardBaseData[] ReverseArrays(AthleteCardBaseData[] listArray)
        {
            return default;
        }

        public class FileUtils
        {
            public static object GetOnDeviceAvatarPath(string path)
            {
                return default;
            }
        }

        public class GetGameManagerResult
        {
            public void disposeModelAndTexture(object value0, object value1)
            {
            }
        }

        public class TeamStatsInfo
        {
            public string statsTitle { get; set; }
        }
    }
}
