/*
 * One static AddSimpleStreak taking a MovieClip, an object named stepOneTime and a float.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Permanent.Freemium
{
    public class VFXStreakManager
    {
        public static void AddSimpleStreak(MovieClip value0, object stepOneTime, float value2)
        {
        }
    }
}
