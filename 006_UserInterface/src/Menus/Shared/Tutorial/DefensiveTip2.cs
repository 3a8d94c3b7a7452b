/*
 * A tutorial hint with no behaviour of its own beyond Hint, apart from its own static fast-access
 * map.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;


namespace UserInterface.Menus.Shared.Tutorial
{
    public class DefensiveTip2 : Hint, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
