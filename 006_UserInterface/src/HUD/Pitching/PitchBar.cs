using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper;
using Ixtarex.Casper.Utility;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.UI;
using UserInterface.Menus.Shared;

namespace UserInterface.HUD.Pitching
{
    public class PitchBar : MovieClip, IFastAccess
    {
        /// <summary>
        /// These are the frame label names that bound the intro and outro segments. They must match
        /// the labels in the clip exactly, case included.
        /// </summary>
        private const string INTRO_START_FRAME = "intro_start";
        private const string INTRO_END_FRAME = "intro_end";
        private const string OUTRO_START_FRAME = "outro_start";
        private const string OUTRO_END_FRAME = "outro_end";
        private float tweenTime;
        public MovieClip tip;
        /// <summary>
        /// These are the graded zones of the timing bar, running from bad to perfect.
        /// </summary>
        public MovieClip badBar;
        public MovieClip goodBar;
        public MovieClip perfectBar;
        public GenericLabel resultLabel;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchBar()
        {
        }
        //Method to set the pitch data and set everything needed. 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchData data, float goodQteBarMultiplier,
            float perfectQteBarMultiplier, float timeToRunPitchBar)
        {
        }
        //Runs the pitch and the tweening coming in
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartAnimation()
        {   
        }
        //Stop the run
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopAnimation()
        {
        }
        //Get pitch result and direction from the throw
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetPitchResultAndDirection(out DB.PitchThrowResult result, out DB.PitchThrowDirection direction)
        {
            // C# requires every out parameter to be assigned on every return path, so both are set
            // before the method returns.
            result = DB.PitchThrowResult.Early;
            direction = DB.PitchThrowDirection.In;

        }
        //Reset this
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }
        //Only used when there was a foul going off and we needed to show the bar
        //again. 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {

        }
        //hide this
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
        }
        //Tweening that happens while this element is running. 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvertTip(Ixtarex.Casper.Animation.Tween tween, object param)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
