/*
 * Updates a stamina bar from PitchControlsData. The remaining-stamina clip is scaled to the
 * stamina percentage. Its color matrix has three diagonal entries forced negative below the 0.5
 * threshold and positive otherwise. The green overlay is shown only while lane selection is
 * active, and the raw current and max stamina values are kept on the instance.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.HUD
{
    public class FatigueBar : MovieClip
    {
        private const float GREEN_BAR_THRESHOLD = 0.5f;

        private float currentStamina;
        private float maxStamina;
        public Textfield label;
        public MovieClip barRemaining;
        public MovieClip barBackground;
        public MovieClip barGreen;

        public void SetData(PitchControlsData data)
        {
            // The comparison is strict, so 0.3 flips the color and exactly 0.5 does not.
            bool barColorFlipped = data.staminaPercentage < GREEN_BAR_THRESHOLD;
            // Built from the bar's current matrix; the diagonal signs are set, not toggled, on
            // every update.
            Matrix3D colorMatrix = new Matrix3D(barRemaining.transform.colorTransform.matrix);

            if (barColorFlipped)
            {
                // Indices 0, 5 and 10 lie on the diagonal of the 4x4 raw data, one for each of the
                // first three rows.
                colorMatrix.rawData[0] = -System.Math.Abs(colorMatrix.rawData[0]);
                colorMatrix.rawData[5] = -System.Math.Abs(colorMatrix.rawData[5]);
                colorMatrix.rawData[10] = -System.Math.Abs(colorMatrix.rawData[10]);
            }
            else
            {
                colorMatrix.rawData[0] = System.Math.Abs(colorMatrix.rawData[0]);
                colorMatrix.rawData[5] = System.Math.Abs(colorMatrix.rawData[5]);
                colorMatrix.rawData[10] = System.Math.Abs(colorMatrix.rawData[10]);
            }

            barGreen.visible = data.laneSelectionActive;
            // The edits were made on a new Matrix3D, so they take effect only once it is assigned
            // back here.
            barRemaining.transform.colorTransform.matrix = colorMatrix;

            currentStamina = data.currentStamina;
            maxStamina = data.maxStamina;
            // For example, a percentage of 0.25 draws the remaining bar at a quarter of its width.
            barRemaining.scaleX = data.staminaPercentage;
        }
    }
}
