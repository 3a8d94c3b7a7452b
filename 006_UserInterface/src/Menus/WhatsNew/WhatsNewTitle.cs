/*
 * A MovieClip subclass with one public text field and a SetTitle method that takes a LocId value.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using UserInterface.Menus;

namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewTitle : MovieClip
    {
        public Textfield tf;

        public WhatsNewTitle()
        {

        }

        public void SetTitle(LocId value)
        {
        }
    }
}
