using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper;
using Ixtarex.Casper.UI;

namespace UserInterface.HUD.Pitching
{
    public class PitchButtonAnimation : MovieClip, IFastAccess
    {
        /// <summary>
        /// These frame labels cover the tap-to-pitch loop, the static pose, the ready-to-pitch
        /// flicker and the shine. They must match the clip's labels exactly.
        /// </summary>
        private const string LOOP_START_FRAME = "tapToPitchLoop_start";
        private const string LOOP_END_FRAME = "tapToPitchLoop_end";
        private const string STATIC = "static";
        private const string READY_TO_PITCH_FRAME = "tapToPitch_start";
        private const string SHINE_ANIMATION_START_FRAME = "anim_start";
        public MovieClip glow;
        public MovieClip shine;
        public MovieClip tapToStartAnimation;
        public MovieClip tapToPitchAnimation;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchButtonAnimation()
        {
        }
        //Called to set the data for this element
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchData data)
        {
        }

        //Show the flicker animation for when the batter is ready to pitch. 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowReadyToPitchAnimation()
        {
        }


        //Begin the show path for this element
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
        }
        //Begin the hide path for this element
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
        }
        //Locks the button.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(bool value)
        {
        }

        //Set the labels
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLabels()
        {
        }
        /// <summary>
        /// The clip to loop is passed in as an argument instead of being read from a field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TapToPitchLoop(MovieClip movie)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
