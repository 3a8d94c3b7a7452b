using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Permanent.Splash
{
    /// <summary>The size of the screen the splash fills: the stage's.</summary>
    public class TargetScreenSize
    {
        public static float x { get { return Stage.StageWidth; } }

        public static float y { get { return Stage.StageHeight; } }
    }
}
