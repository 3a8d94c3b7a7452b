namespace UserInterface.Menus.Options
{
    public static class ColorPercent
    {
        /// <summary>The grey of a percent brightness as 0xRRGGBB: 0 black, 100 white (clamped to 0..100).</summary>
        public static uint PctColor(this int percent)
        {
            uint level = (uint)(System.Math.Clamp(percent, 0, 100) * 255 / 100);
            return (level << 16) | (level << 8) | level;
        }
    }
}
