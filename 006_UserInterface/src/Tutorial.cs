/*
 * Help section listing three long navigation buttons (tutorial, career and what's new), driven by
 * a vertical tab controller. The constructor creates the controller and routes a touch-begin on
 * each button to ButtonClickHandler.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine.Audio;
using Ixtarex.Engine.LocSys;
using SharedComponents.UserInterface;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Utils;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Casper.Interaction;
using static UserInterface.Utils;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 小贴士菜单
            /// </summary>
            public partial class Tutorial : BaseSection
            {
                public LongNavButton btnTutorial;

                public LongNavButton btnCareer;

                public LongNavButton btnWhatsNew;
                public void SetLanguage()
                {

                }
                public Tutorial()
                {
                    // The controller is created before the button events are registered, so it
                    // already exists when the first touch arrives.
                    Controller = new VerticalTabMenuController();

                    Button.AddTouchBeginEvent(btnTutorial, ButtonClickHandler);
                    Button.AddTouchBeginEvent(btnCareer, ButtonClickHandler);
                    Button.AddTouchBeginEvent(btnWhatsNew, ButtonClickHandler);
                }
            }
        }
    }
}
