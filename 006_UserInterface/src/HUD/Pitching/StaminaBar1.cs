/*
 * Shows stamina as a text label and a horizontal bar. Both SetData overloads store a current and a
 * maximum value, one taken from pitch controls data and one from the selected pitch, and then call
 * ApplyStaminaChange. That method writes "current/max" into the label, scales the bars to the
 * ratio and picks either the green or the plain remaining bar.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Compatibility.System.Data;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using System.Runtime.CompilerServices;
using Ixtarex.Casper;

namespace UserInterface.HUD.Pitching
{
    public class StaminaBar1 : MovieClip, IFastAccess
    {
        public Textfield label;
        public MovieClip barRemaining;
        public MovieClip barRemainingGreen;
        public MovieClip barToUse;
        public MovieClip barBackground;

        const float GREEN_BAR_THRESHOLD = 0.5f;

        float currentStamina = 0;
        float maxStamina = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StaminaBar1()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchControlsData data, PitchData selectedPitch)
        {
            currentStamina = data.Stamina;
            maxStamina = data.StaminaMax;
            ApplyStaminaChange();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchData selectedPitchData)
        {
            currentStamina = selectedPitchData.CurrentStamina;
            maxStamina = selectedPitchData.MaxStamina;
            ApplyStaminaChange();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyStaminaChange()
        {
            // Whole float values print without decimals; for example, 30 and 80 give "30/80".
            this.label.text = currentStamina.ToString() + "/" + maxStamina.ToString();
            barRemaining.scaleX = ((float)currentStamina / maxStamina);
            barRemainingGreen.scaleX = ((float)currentStamina / maxStamina);
            // barToUse is collapsed to zero width on every update.
            barToUse.scaleX = 0;
            // The green bar, together with barToUse, shows at half stamina or more. For example,
            // 30 of 80 scales both bars to 0.375 and, being under 40, shows the plain bar. A max
            // of 0 gives an infinite or NaN scale, and a current of 0 then counts as at least
            // half.
            if (currentStamina >= GREEN_BAR_THRESHOLD * maxStamina)
            {
                barRemainingGreen.visible = barToUse.visible = true;
                barRemaining.visible = false;
            }
            else
            {
                barRemainingGreen.visible = barToUse.visible = false;
                barRemaining.visible = true;
            }
        }


        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion


    }
}
