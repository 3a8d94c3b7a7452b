/*
 * Shows a pitcher's fatigue as one of four coloured bar clips chosen from the fatigue level in
 * PitchControlsData.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class FatigueBar : MovieClip, IFastAccess
    {
        /// <summary>
        /// SetData never changes barBackground, so it keeps the visibility it was authored with.
        /// </summary>
        public MovieClip barBackground;

        public MovieClip barGreen;
        public MovieClip barRed;
        public MovieClip barOrange;
        public MovieClip barYellow;

        private const float GREEN_BAR_THRESHOLD = 0.75f;
        private const float YELLOW_BAR_THRESHOLD = 0.5f;
        private const float ORANGE_BAR_THRESHOLD = 0.25f;

        private float currentStamina;
        private float maxStamina;

        private List<MovieClip> bars = new List<MovieClip>(5);

        /// <summary>
        /// Each bar's visibility comes from its own equality test, so at most one bar is shown. For
        /// example, Tired shows only barYellow and hides the green, orange and red bars. A value
        /// that matches none of the four levels hides all of them.
        /// </summary>
        public void SetData(PitchControlsData data)
        {
            barGreen.Visible = data.Fatigue == PitcherFatigue.Fresh;
            barYellow.Visible = data.Fatigue == PitcherFatigue.Tired;
            barOrange.Visible = data.Fatigue == PitcherFatigue.VeryTired;
            barRed.Visible = data.Fatigue == PitcherFatigue.Exhausted;
        }


        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
