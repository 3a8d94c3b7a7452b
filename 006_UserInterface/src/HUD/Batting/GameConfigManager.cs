/*
 * Exposes a static Instance, null until assigned, with a flickingAction flag that is false until
 * set.
 */
namespace UserInterface.HUD.Batting
{
    public class GameConfigManager
    {
        public static UserInterface.HUD.Batting.GameConfigManager Instance { get; set; }

        public bool flickingAction { get; set; }
    }
}
