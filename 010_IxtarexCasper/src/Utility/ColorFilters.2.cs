/*
 * Sets color effects on display objects, either as a per-channel color transform or as one color
 * matrix filter. The matrix helpers work on row-major arrays of 20 floats: four rows for red,
 * green, blue and alpha output, each with four channel weights and an offset. Each adjustment
 * builds its own matrix and composes it onto the running result with MixMatrix, starting from
 * identity, and ToColorMatrixFilter converts the result into the engine's matrix and offset
 * vector. Each public matrix method replaces the target's whole filter list.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Casper.Utility
{
    public static class ColorFilters
    {
        public static void SetColorTransform(DisplayObject target, float redMultiplier, int redOffset, float greenMultiplier, int greenOffset, float blueMultiplier, int blueOffset, float alphaMultiplier, int alphaOffset)
        {
            // Each channel's multiplier and offset are packed into one Vector2.
            target.ColorTransform = new ColorTransform(new Vector2(redMultiplier, redOffset), new Vector2(greenMultiplier, greenOffset), new Vector2(blueMultiplier, blueOffset), new Vector2(alphaMultiplier, alphaOffset));
        }

        public static void SetTint(DisplayObject target, uint color, float strength = 1f)
        {
            // Blends each channel toward the tint with multiplier 1 - strength and offset channel
            // byte times strength, so strength 1 gives the flat color and 0 leaves it unchanged,
            // and alpha is kept. For 0xFF8000 at 0.5, red gets multiplier 0.5 and offset 127.5,
            // green offset 64 and blue offset 0.
            target.ColorTransform = new ColorTransform(new Vector2(1f - strength, ((color >> 16) & 0xff) * strength), new Vector2(1f - strength, ((color >> 8) & 0xff) * strength), new Vector2(1f - strength, (color & 0xff) * strength), target.ColorTransform.alpha);
        }

        public static void SetColorMatrix(DisplayObject target, float brightness = 0f, float contrast = 0f, float saturation = 0f)
        {
            float[] matrix = IdentityColorMatrix;
            // Saturation comes first, then brightness, then contrast; each later matrix is applied
            // after the earlier result, so the order affects the outcome.
            matrix = SetSaturation(matrix, saturation);
            matrix = SetBrightness(matrix, brightness);
            matrix = SetContrast(matrix, contrast);
            target.Filters = new Engine.UI.Flash.Filters.Filter[] { ToColorMatrixFilter(matrix) };
        }

        public static void SetSaturation(DisplayObject target, float factor)
        {
            float[] matrix = IdentityColorMatrix;
            matrix = SetSaturation(matrix, factor);
            target.Filters = new Engine.UI.Flash.Filters.Filter[] { ToColorMatrixFilter(matrix) };
        }

        public static void SetBrightness(DisplayObject target, float factor)
        {
            float[] matrix = IdentityColorMatrix;
            matrix = SetBrightness(matrix, factor);
            target.Filters = new Engine.UI.Flash.Filters.Filter[] { ToColorMatrixFilter(matrix) };
        }

        public static void SetContrast(DisplayObject target, float factor)
        {
            float[] matrix = IdentityColorMatrix;
            matrix = SetContrast(matrix, factor);
            target.Filters = new Engine.UI.Flash.Filters.Filter[] { ToColorMatrixFilter(matrix) };
        }

        /// <summary>
        /// Builds a new array on each read.
        /// </summary>
        private static float[] IdentityColorMatrix => new float[]
        {
            1f, 0f, 0f, 0f, 0f,
            0f, 1f, 0f, 0f, 0f,
            0f, 0f, 1f, 0f, 0f,
            0f, 0f, 0f, 1f, 0f
        };

        private static ColorMatrixFilter ToColorMatrixFilter(float[] rawMatrix)
        {
            // The raw matrix is transposed here: each engine row takes one input column, so redRow
            // holds what red input contributes to red, green, blue and alpha output; column 4
            // becomes the offset vector.
            Matrix.Row redRow = new Matrix.Row(rawMatrix[0], rawMatrix[5], rawMatrix[10], rawMatrix[15]);
            Matrix.Row greenRow = new Matrix.Row(rawMatrix[1], rawMatrix[6], rawMatrix[11], rawMatrix[16]);
            Matrix.Row blueRow = new Matrix.Row(rawMatrix[2], rawMatrix[7], rawMatrix[12], rawMatrix[17]);
            Matrix.Row alphaRow = new Matrix.Row(rawMatrix[3], rawMatrix[8], rawMatrix[13], rawMatrix[18]);
            return new ColorMatrixFilter(new Matrix(ref redRow, ref greenRow, ref blueRow, ref alphaRow), new Vector4(rawMatrix[4], rawMatrix[9], rawMatrix[14], rawMatrix[19]));
        }

        /// <summary>
        /// After the increment, s is factor + 1, and each output channel is s times itself plus (1
        /// - s) times the weighted sum of red, green and blue. Factor 0 leaves color as it is, and
        /// factor -1 makes every channel 0.212671 R + 0.715160 G + 0.072169 B, a grey.
        /// </summary>
        private static float[] SetSaturation(float[] sourceMatrix, float factor)
        {
            factor++;
            float redGreyWeight = (1f - factor) * 0.212671f;
            float greenGreyWeight = (1f - factor) * 0.715160f;
            float blueGreyWeight = (1f - factor) * 0.072169f;
            return MixMatrix(new float[]
            {
                redGreyWeight + factor, greenGreyWeight, blueGreyWeight, 0f, 0f,
                redGreyWeight, greenGreyWeight + factor, blueGreyWeight, 0f, 0f,
                redGreyWeight, greenGreyWeight, blueGreyWeight + factor, 0f, 0f,
                0f, 0f, 0f, 1f, 0f
            }, sourceMatrix);
        }

        private static float[] SetBrightness(float[] sourceMatrix, float factor)
        {
            // The arithmetic reduces to the factor itself: 0.2 becomes 1.2, then 20, then 0.2,
            // which is added as an offset to red, green and blue.
            factor++;
            factor = factor * 100f - 100f;
            factor *= 0.01f;
            return MixMatrix(new float[]
            {
                1f, 0f, 0f, 0f, factor,
                0f, 1f, 0f, 0f, factor,
                0f, 0f, 1f, 0f, factor,
                0f, 0f, 0f, 1f, 0f,
                0f, 0f, 0f, 0f, 1f
            }, sourceMatrix);
        }

        private static float[] SetContrast(float[] sourceMatrix, float factor)
        {
            // Factor 0 gives a scale of 1.01 and an offset of (1 - 1.01) * 128 * 0.001 = -0.00128;
            // larger factors scale the channels more and shift them further down.
            factor++;
            factor += 0.01f;
            float offset = (1f - factor) * 128f;
            offset *= 0.001f;
            return MixMatrix(new float[]
            {
                factor, 0f, 0f, 0f, offset,
                0f, factor, 0f, 0f, offset,
                0f, 0f, factor, 0f, offset,
                0f, 0f, 0f, 1f, 0f
            }, sourceMatrix);
        }

        /// <summary>
        /// Composes two color matrices as affine maps, with matrix1 applied after matrix2. Each
        /// weight is a row of matrix1 times a column of matrix2. In the offset column, matrix1's
        /// weights carry matrix2's offsets and matrix1's own offset is added.
        /// </summary>
        private static float[] MixMatrix(float[] matrix1, float[] matrix2)
        {
            var matrix = new float[20];
            int startRow = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    float offset = (j == 4) ? matrix1[startRow + 4] : 0f;
                    matrix[startRow + j] = matrix1[startRow] * matrix2[j] + matrix1[startRow + 1] * matrix2[j + 5] + matrix1[startRow + 2] * matrix2[j + 10] + matrix1[startRow + 3] * matrix2[j + 15] + offset;
                }
                startRow += 5;
            }
            return matrix;
        }
    }
}
