/*
 * Holds a level's count of unused points, zero until set.
 */
namespace UserInterface.Menus.HomeRun
{
    public class LevelData
    {
        public int UnusedPoints { get; set; }
    }
}
