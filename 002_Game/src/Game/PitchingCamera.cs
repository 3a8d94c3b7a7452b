/*
 * Chooses stored pitching camera states by handedness. ResetPitchingCamera maps the pitcher and
 * batter pair to states 0 through 3 over a caller-given time. ZoomPitchingCameraOut moves to
 * second-stage state 4 or 5 over 0.75 seconds. Every transition is eased.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Logs;

namespace Game
{
    [Aspect(Ixtarex.Aspects.Aspect.Type.Singleton)]
    public class PitchingCamera : MultipleStateSingleCameraSystem
    {
        private const int PitcherRhBatterRhCameraState = 0;
        
        private const int PitcherLhBatterRhCameraState = 1;
        
        private const int PitcherRhBatterLhCameraState = 2;
        
        private const int PitcherLhBatterLhCameraState = 3;
        
        private const int PitcherRhSecondStageCameraState = 4;
        
        private const int PitcherLhSecondStageCameraState = 5;

        
        public void ZoomPitchingCameraOut(Handedness pitcherHandedness)
        {
            if (pitcherHandedness == Handedness.Right)
            {
                // A right-handed pitcher gets state 4; any other handedness gets state 5.
                base.SetState(4, 0.75f, true);
            }
            else
            {
                base.SetState(5, 0.75f, true);
            }
        }

        
        public void ResetPitchingCamera(Handedness pitcherHandedness, Handedness batterHandedness, float transitionTime)
        {
            int stateIndex;
            // Mapping: right pitcher and right batter 0, left pitcher and right batter 1, right
            // pitcher and left batter 2, otherwise 3. Any value other than Right counts as left.
            if (pitcherHandedness == Handedness.Right)
            {
                if (batterHandedness == Handedness.Right)
                {
                    stateIndex = 0;
                }
                else
                {
                    stateIndex = 2;
                }
            }
            else if (batterHandedness == Handedness.Right)
            {
                stateIndex = 1;
            }
            else
            {
                stateIndex = 3;
            }
            base.SetState(stateIndex, transitionTime, true);
        }
    }
}
