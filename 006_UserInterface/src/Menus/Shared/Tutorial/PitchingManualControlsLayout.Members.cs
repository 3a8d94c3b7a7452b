using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingManualControlsLayout
    {
        /// <summary>The page's hint text and whether it is the controller page.</summary>
        public void SetInfo(LocId hint, bool controller)
        {
            Hint = hint;
            Controller = controller;
        }

        public LocId Hint { get; private set; }

        public bool Controller { get; private set; }


        public PitchingManualControlsLayout.IconData icon { get; } = new PitchingManualControlsLayout.IconData();

        /// <summary>The page's animated icon: the frame it shows and plays from.</summary>
        public class IconData : MovieClip
        {
            public void SetFrame(string label)
            {
                GotoAndStop(label);
            }
        }
    }
}
