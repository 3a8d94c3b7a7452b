namespace UserInterface.Menus.Training
{
    /// <summary>The training menu's number helpers.</summary>
    public static class Utility
    {
        /// <summary>value's place between min and max carried to the range from..to (clamped to it).</summary>
        public static float GetRange(float value, float min, float max, float from, float to)
        {
            float result = LinearTween(value, min, max, from, to);
            return from <= to ? System.Math.Clamp(result, from, to) : System.Math.Clamp(result, to, from);
        }

        /// <summary>value's place between min and max carried to the range from..to (not clamped).</summary>
        public static float LinearTween(float value, float min, float max, float from, float to)
        {
            if (max == min)
                return to;
            return from + (value - min) / (max - min) * (to - from);
        }
    }
}
