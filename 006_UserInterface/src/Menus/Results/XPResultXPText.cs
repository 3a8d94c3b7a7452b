/*
 * XPResultXPText is a MovieClip pairing a readonly XPAnimShine icon with a readonly title text
 * field, and XPResultItem holds one of these.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Runtime;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using BridgeTypes;


namespace UserInterface.Menus.Results
{
    
    public class XPResultXPText : MovieClip, IFastAccess
    {

        private readonly XPAnimShine _icon;

        private readonly Textfield _txtTitle;
        
    }
}
