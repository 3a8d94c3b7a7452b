using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    public class CanvasPlus
    {
        public static TouchEvent TouchTap { get; set; }
    }
}
