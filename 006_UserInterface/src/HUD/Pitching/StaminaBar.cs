/*
 * Composes a stamina meter clip from dividers, a background and a Stamina child named bar, fed by
 * the same PitchControlsData that PitchControls.SetData takes. SetPitchCost and ConsumeStamina sit
 * beside a private consumed flag and a starting trend. UpdateTrend and ChangeColor have the
 * tween-callback shape.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;

namespace UserInterface.HUD.Pitching
{
    public class StaminaBar : MovieClip, IFastAccess
    {
        public MovieClip dividers;
        /// <summary>
        /// Typed as Stamina, so its Value, Trend and Maximum can be written but not read back.
        /// </summary>
        public Stamina bar;
        public MovieClip background;
        /// <summary>
        /// Both fields start at false and 0 until assigned.
        /// </summary>
        private bool _consumed;
        private float _startingTrend;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StaminaBar()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchControlsData data)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPitchCost(float value)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConsumeStamina()
        {
        }

        //Updates the parameter to the current value if the bar is not consumed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTrend(Tween tween, object param)
        {
        }

        /// <summary>
        /// Both parameters default to null, so it can be called directly or passed as a tween
        /// callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeColor(Tween tween = null, object o = null)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
