using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class Engine
    {
        public Gamepad GetGamepad()
        {
            return default;
        }

        public Gamepad GetGamepad(PlatformIndex pLAYER_1)
        {
            return default;
        }

        public object GetPlatformType()
        {
            return default;
        }

        public static Engine Instance { get; set; }
    }
}
