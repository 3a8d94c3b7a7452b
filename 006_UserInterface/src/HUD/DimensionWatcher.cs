using System;

namespace UserInterface.HUD
{
    public class DimensionWatcher
    {
        public static void RegisterOnDimensionChangeHandler(Action<float, float, float, float> resize)
        {
        }

        public static object Dimension { get; set; }
    }
}
