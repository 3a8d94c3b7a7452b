/*
 * Holds the stage width and height as static floats, both 0 until assigned.
 */
namespace UserInterface.Core.Navigation
{
    public class UIStage
    {
        public static float StageHeight { get; set; }

        public static float StageWidth { get; set; }
    }
}
