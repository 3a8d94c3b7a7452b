using UserInterface.HUD;

namespace UserInterface.Menus.Shared
{
    partial class MenuAnimator
    {
        public void Start(BBRstartBattlers value0)
        {
        }
    }
}
