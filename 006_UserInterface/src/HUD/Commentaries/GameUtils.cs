/*
 * Reaches longestBAAD_CurrMatch through the static SAData, which is null until assigned.
 */
namespace UserInterface.HUD.Commentaries
{
    public class GameUtils
    {
        public static GameUtils.SADataType SAData { get; set; }

        public class SADataType
        {
            public object longestBAAD_CurrMatch { get; set; }
        }
    }
}
