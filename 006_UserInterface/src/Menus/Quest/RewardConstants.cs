/*
 * Static getRewardIconPath takes a reward type and returns a path string.
 */
namespace UserInterface.Menus.Quest
{
    public class RewardConstants
    {
        public static string getRewardIconPath(object type)
        {
            return default;
        }
    }
}
