using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    public class CanvasPlus
    {
        /// <summary>A tap anywhere on the canvas (the stage the program shows).</summary>
        public static event TouchEventHandler TouchTap
        {
            add { Stage.Instance.TouchTap += value; }
            remove { Stage.Instance.TouchTap -= value; }
        }
    }
}
