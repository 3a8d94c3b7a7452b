using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class SelectorAxisXbox
    {
        /// <summary>The clip that shows the kind of axis, and the one that shows the stick's direction.</summary>
        public FrameClip axisType;

        public FrameClip stickDirectionType;

        /// <summary>A clip that shows one frame by number.</summary>
        public class FrameClip : MovieClip
        {
            public int Frame
            {
                get { return currentFrame; }
                set { gotoAndStop(value); }
            }
        }
    }
}
