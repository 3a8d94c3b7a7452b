/*
 * XPResultItem is a MovieClip holding one readonly XPResultXPText, which is set only at
 * construction.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper.Runtime;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Results
{
    public class XPResultItem : MovieClip, IFastAccess
    {

        private readonly XPResultXPText _txtXP;

    }
}
