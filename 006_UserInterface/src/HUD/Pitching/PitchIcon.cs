/*
 * Draws one pitch as an icon: the ratio of speed summary to maximum speed picks one of four icon
 * frames, l0 to l3, and the current stamina is written into staminaCount.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Pitching
{
    public class PitchIcon : MovieClip, IFastAccess
    {
        public MovieClip ring;
        public MovieClip icon;
        public Textfield staminaCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchIcon()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchData data)
        {
            // The division is done in double, so 76 / 90 gives 0.844, which falls in the 0.8 to
            // 0.95 band and selects l2. A zero SpeedMax gives infinity or NaN instead of an
            // exception; positive infinity and NaN fail every test and end on l3.
            double normalized_value = (double)data.SpeedSummary / (double)data.SpeedMax;

            const int low_clip_level = 0;
            const int high_clip_level = 3;
            int clip_level;

            if (normalized_value < 0.25f)
                clip_level = low_clip_level;
            else if (normalized_value < 0.8f)
                clip_level = low_clip_level + 1;
            else if (normalized_value < 0.95f)
                clip_level = low_clip_level + 2;
            else
                clip_level = high_clip_level;

            // Frame labels have no separator; for example, clip_level 2 becomes "l2".
            this.icon.gotoAndStop(string.Format("l{0}", clip_level));
            this.staminaCount.text = data.CurrentStamina.ToString();
        }
        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
