using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    partial class StartMenuButton
    {
        /// <summary>A button of the start menu: its text, the holder it shows in, its place there and its name.</summary>
        public StartMenuButton(object text, MovieClip holder, float position, string name, bool value4 = true)
        {
            Name = name;
        }

        public void SetSelected(bool visible, bool value1, bool value2)
        {
        }

        /// <summary>Where the button is on the stage.</summary>
        public Ixtarex.Engine.UI.Flash.Geom.Rectangle Bounds
        {
            get { return GetBounds(Stage); }
        }
    }
}
