namespace UserInterface.Menus.Main
{
    /// <summary>What the main menu reads of a sub-menu's data: its buttons (label and what a press does), the frame
    /// label of its button layout, the info button's press and the athlete animation's index.</summary>
    public partial class SubMenuData
    {
        public ButtonData[] buttons = new ButtonData[0];
        public string buttonsFrameLabel;
        public object onInfoPress;
        public int animationIndex;

        public class ButtonData
        {
            public string label;

            /// <summary>What a press does; null leaves the button disabled.</summary>
            public System.Action<object> callback;
        }
    }
}
