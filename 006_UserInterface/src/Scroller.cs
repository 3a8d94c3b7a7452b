/*
 * Scroll bar clip for the tips list; TipsHelp dims its up and down arrows at the ends of the list
 * and uses them to scroll.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 滚动条
            /// </summary>
            public partial class Scroller : MovieClip
            {
                /// <summary>
                /// Up arrow, set to half alpha while the pane is at its top.
                /// </summary>
                public SliderArrowUp arrowUp;

                public SliderArrowDown arrowDown;
            }
            /// <summary>
            /// 向上滚动条
            /// </summary>
            public class SliderArrowUp : Shared.Settings.SliderArrow
            {

            }
            /// <summary>
            /// 向下滚动条
            /// </summary>
            public class SliderArrowDown : Shared.Settings.SliderArrow
            {

            }
        }
    }
}
