/*
 * Routes tutorial code to GamepadManager and PlatformInfo through one shared Instance. That
 * Instance is created at type initialization, and callers can replace it.
 */
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>The tutorials' view of the engine: the menus' gamepad and the platform.</summary>
    public class Engine
    {
        public Gamepad GetGamepad()
        {
            return GamepadManager.GetGamepad(MenusInput.GamepadIndex);
        }

        public Gamepad GetGamepad(PlatformIndex pLAYER_1)
        {
            // PLAYER_1 is the enum's only member, so it casts to 0. MenusInput.GamepadIndex is
            // also 0 until it is set, so until then both overloads fetch the same gamepad.
            return GamepadManager.GetGamepad((int)pLAYER_1);
        }

        public PlatformInfo.PlatformType GetPlatformType()
        {
            return PlatformInfo.CurrentPlatform;
        }

        public static UserInterface.Menus.Shared.Tutorial.Engine Instance { get; set; } = new Engine();
    }
}
