/*
 * Gives the screen size: each read of Dimension builds a new Vector2 from the stage's current
 * width and height, so a copy kept from earlier goes stale after a resize.
 */
using System;

namespace UserInterface.HUD
{
    public class DimensionWatcher
    {
        public static void RegisterOnDimensionChangeHandler(Action<float, float, float, float> resize)
        {
        }

        /// <summary>The screen's size.</summary>
        public static Ixtarex.Engine.Vector2 Dimension
        {
            get { return new Ixtarex.Engine.Vector2(Ixtarex.Engine.UI.Flash.Display.Stage.StageWidth, Ixtarex.Engine.UI.Flash.Display.Stage.StageHeight); }
        }
    }
}
