/*
 * Static helpers that apply color adjustments to a DisplayObject. SetSaturation, SetBrightness and
 * SetContrast each pass their factor to SetColorMatrix in a different argument slot.
 * SetColorMatrix then turns its arguments into a single SetColorTransform call with a multiplier
 * and an offset for each channel.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Utility
{
    public static class ColorFilters
    {
        public static void SetColorTransform(
            DisplayObject target,
            float redMultiplier,
            int redOffset,
            float greenMultiplier,
            int greenOffset,
            float blueMultiplier,
            int blueOffset,
            float alphaMultiplier,
            int alphaOffset)
        {
        }

        public static void SetTint(DisplayObject target, uint color, float strength = 1)
        {
        }

        /// <summary>
        /// Red, green and blue each get a multiplier of 1 + contrast and an offset of 0, and alpha
        /// keeps multiplier 1 and offset 0. For example, contrast 0.5 gives 1.5 on each color
        /// channel, and the all-default call gives multipliers of 1 with zero offsets.
        /// </summary>
        public static void SetColorMatrix(DisplayObject target, float brightness = 0, float contrast = 0, float saturation = 0)
        {
            SetColorTransform(
                target,
                1 + contrast,
                0,
                1 + contrast,
                0,
                1 + contrast,
                0,
                1,
                0);
        }

        public static void SetSaturation(DisplayObject target, float factor)
        {
            SetColorMatrix(target, saturation: factor);
        }

        public static void SetBrightness(DisplayObject target, float factor)
        {
            // The factor lands in the first positional slot, brightness, and contrast and
            // saturation stay at their default of 0.
            SetColorMatrix(target, factor);
        }

        public static void SetContrast(DisplayObject target, float factor)
        {
            // Brightness is passed explicitly as 0 so that the factor lands in the contrast slot.
            // SetContrast(t, -0.25f) gives color multipliers of 0.75.
            SetColorMatrix(target, 0, factor);
        }

        /// <summary>
        /// Expression-bodied, so each read builds a fresh 20-element array of four rows of five,
        /// with ones on the diagonal and zeros elsewhere. Changing one returned copy never affects
        /// the next.
        /// </summary>
        private static float[] IdentityColorMatrix => new float[]
        {
            1, 0, 0, 0, 0,
            0, 1, 0, 0, 0,
            0, 0, 1, 0, 0,
            0, 0, 0, 1, 0
        };
    }
}
