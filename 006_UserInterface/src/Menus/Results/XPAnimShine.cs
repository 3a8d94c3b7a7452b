/*
 * XPAnimShine is a MovieClip wrapping one readonly icon clip, which can be assigned only during
 * construction.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Runtime;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;
using Ixtarex.Casper.Utility;

namespace UserInterface.Menus.Results
{
    public class XPAnimShine : MovieClip, IFastAccess
    {
        private readonly MovieClip _icon;
    }
}
