using UserInterface.HUD.Bases;

namespace UserInterface.HUD
{
    public class Touch
    {
        public static void SetTouchDelegateDownButtonCallback(int value0, MiniMap value1)
        {
        }
    }
}
