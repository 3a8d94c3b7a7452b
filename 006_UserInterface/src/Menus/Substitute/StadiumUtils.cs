using Game;

namespace UserInterface.Menus.Substitute
{
    public class StadiumUtils
    {
        /// <summary>The frame of an athlete's handedness icon ("Left", "Right", "None"), the same in each location.</summary>
        public static string GetHandednessFrame(Handedness handedness, Location location)
        {
            return handedness.ToString();
        }
    }
}
