using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Commentaries;

namespace DB
{
    /// <summary>The device settings the baseball HUD reads (HUD/HUDHRMenu): its screen area and its pad buttons.</summary>
    public static class Controller
    {
        /// <summary>"widescreen" when the stage is 16:9 or wider, else "standard".</summary>
        public static string GetGameUIArea()
        {
            return Stage.StageWidth * 9 >= Stage.StageHeight * 16 ? "widescreen" : "standard";
        }

        /// <summary>The HUD button a pad input stands for; none is bound here (false).</summary>
        public static bool GetGamepadButtonType(int code, out ButtonType button)
        {
            button = null;
            return false;
        }
    }

    /// <summary>The bat handedness values of the baseball HUD's batter data (HUD/HUDHRMenu).</summary>
    public static class HADataComputer
    {
        public const string LEFT_HANDED = "L";
        public const string SWITCH_HANDED = "S";
    }

    public static class InputSourceCodes
    {
        extension(Gamepad.InputSource source)
        {
            /// <summary>The input's code (its value).</summary>
            public int Code => (int)source;
        }
    }
}
