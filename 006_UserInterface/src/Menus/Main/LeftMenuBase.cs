/*
 * Frame-label names shared by LeftMenu and LeftMenuBackground. For each move among top, sub and
 * exit there is a _Start and an _End label. Subclasses pass them to PlayAnimation or GotoAndPlay,
 * so each string must equal a label name exactly.
 */
using Ixtarex.Engine.LocIds;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;


namespace UserInterface.Menus.Main
{
    public class LeftMenuBase : MovieClip, IFastAccess
    {
        /// <summary>
        /// readonly instance fields rather than const, read by subclasses through protected access.
        /// </summary>
        protected readonly string TOP_TO_SUB_END     = "TopToSub_End";
        protected readonly string SUB_TO_TOP_END     = "SubToTop_End";
        protected readonly string TOP_TO_SUB_START   = "TopToSub_Start";
        protected readonly string SUB_TO_TOP_START   = "SubToTop_Start";

        protected readonly string TOP_TO_EXIT_END   = "TopToExit_End";
        protected readonly string SUB_TO_EXIT_END   = "SubToExit_End";
        protected readonly string TOP_TO_EXIT_START = "TopToExit_Start";
        protected readonly string SUB_TO_EXIT_START = "SubToExit_Start";

        protected readonly string EXIT_TO_TOP_END   = "ExitToTop_End";
        protected readonly string EXIT_TO_SUB_END   = "ExitToSub_End";
        protected readonly string EXIT_TO_TOP_START = "ExitToTop_Start";
        protected readonly string EXIT_TO_SUB_START = "ExitToSub_Start";

        public LeftMenuBase()
        {
        }
    }
}
