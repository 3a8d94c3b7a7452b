using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class ButtonsXbox
    {
        /// <summary>The button clips of the Xbox graphic, and the hint shown where a running pitch breaks.</summary>
        public SwingButtonXBoxData swingButtonXBox;

        public XButtonData xButton;

        public XPositionWhenBreakingRunningPitchData xPositionWhenBreakingRunningPitch;

        public class SwingButtonXBoxData : MovieClip
        {
        }

        public class XButtonData : MovieClip
        {
        }

        public class XPositionWhenBreakingRunningPitchData : MovieClip
        {
            /// <summary>The button name the hint shows.</summary>
            public string HintString { get; private set; }

            public void SetNewHintString(string value0)
            {
                HintString = value0;
            }
        }
    }
}
