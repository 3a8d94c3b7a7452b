using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Batting
{
    partial class BatSlider
    {
        public void RaiseBattingActionUpdated(float value0)
        {
        }

        public void ResetFrames()
        {
        }

        public void SetBackgroundFrames()
        {
        }

        public void SetControlsPosition(float position, int orientation)
        {
        }

        public float UpdateSelectorPosition(TouchEventArgs touchEvent)
        {
            return default;
        }
    }
}
