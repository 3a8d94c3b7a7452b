using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Casper;
using Ixtarex.Templates;

namespace Game.Utils
{
    /// <summary>
    /// Class to iterate over a list of colors in a random order, until all
    /// colors have been exhausted
    /// </summary>
    public static class ColourList
    {
        /// <summary>
        /// Iteates over non-repeating color list indexes in range [0..length)
        /// </summary>
        /// <param name="length">number of indexes to select from</param>
        /// <remarks>
        /// Optimized to have predictable amount of iterations (length) and use no memory.
        /// Note that all calculations are done with consideration that index limit is
        /// always a power of 2 or zero.
        /// </remarks>
        public static IEnumerable<int> ColorListIterate(int length)
        {
            // traverse all indexes in sequence
            // use bitmask of power of two to mix indexes in LFSR/xor shift manner
            for (int i = 0, mask = 0; ;)
            {
                // oldI holds the index before the increment; the mask is compared against it, not
                // against the new i.
                int oldI = i;
                i++;
                // A length of zero or below ends on the first pass with nothing yielded.
                if (oldI >= length)
                    break;

                // Capping below 1 << 30 keeps the doubled mask positive, since doubling 1 << 30
                // would set the sign bit.
                const int maxMask = 1 << 30; // bit 31 is the sign bit, so bit 30 is the max positive number
                if ((mask != 0 ? mask << 2 : 2) <= oldI && mask < maxMask)
                    mask = mask != 0 ? mask << 1 : 1;

                // The XOR can push the value to length or beyond; such values are skipped, not
                // wrapped, so every yielded index stays below length.
                int newI = oldI ^ mask;

                // try using this random value as next index (only iterate over valid ones)
                if (newI < length)
                {
                    yield return newI;
                }
            }
        }

        /// <summary>
        /// length colours of evenly spaced hues, fully saturated, in the order of ColorListIterate
        /// (the first hue first), so that neighbours in the list stand apart.
        /// </summary>
        public static IEnumerable<Color32> Generate(int length)
        {
            if (length <= 0)
                yield break;
            foreach (int index in ColorListIterate(length))
                yield return Hue(index, length);
        }

        private static Color32 Hue(int index, int length)
        {
            float h = 6f * index / length;
            int sector = (int)h;
            float f = h - sector;
            int up = (int)(255 * f), down = 255 - up;
            switch (sector)
            {
                case 0: return new Color32(255, up, 0);
                case 1: return new Color32(down, 255, 0);
                case 2: return new Color32(0, 255, up);
                case 3: return new Color32(0, down, 255);
                case 4: return new Color32(up, 0, 255);
                default: return new Color32(255, 0, down);
            }
        }
    } // end class
}
