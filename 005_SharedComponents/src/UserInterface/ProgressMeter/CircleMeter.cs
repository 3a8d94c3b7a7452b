/*
 * MovieClip subclass holding left and right half clips, their mask clips and a current progress
 * value. It exposes a Progress setter and SetProgress(progress, duration), with duration
 * defaulting to 0.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Math.Transitions;
using Ixtarex.Engine.UI.Flash.Display;

using System;

namespace SharedComponents.UserInterface.ProgressMeter
{
    public class CircleMeter : MovieClip
    {
        public MovieClip leftHalf;
        public MovieClip rightHalf;

        private float currentProgress;
        private MovieClip leftMask;
        private MovieClip rightMask;

        public float Progress
        {
            set
            {
            }
        }

        public CircleMeter()
            : base()
        {
        }

        public void SetProgress(float progress, float duration = 0f)
        {
        }
    }
}
