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

        public static UserInterface.Menus.Shared.Tutorial.Engine Instance { get; set; }
    }
}
