namespace UserInterface.Menus.Shared.Tutorial
{
    partial class ButtonsXbox
    {
        public ButtonsXbox.SwingButtonXBoxData swingButtonXBox { get; set; }

        public ButtonsXbox.XButtonData xButton { get; set; }

        public ButtonsXbox.XPositionWhenBreakingRunningPitchData xPositionWhenBreakingRunningPitch { get; set; }

        public class SwingButtonXBoxData
        {
            public bool Visible { get; set; }
        }

        public class XButtonData
        {
            public bool Visible { get; set; }
        }

        public class XPositionWhenBreakingRunningPitchData
        {
            public void SetNewHintString(string value0)
            {
            }
        }
    }
}
