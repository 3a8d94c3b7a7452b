/*
 * ProgressAnim is a MovieClip holding a TotalXPAnim and a ProgressLevel, each exposed through a
 * get-only property with a NoInlining getter. Its only mutable state is a stored complete Action
 * and a shownLevelUp flag.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Runtime;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;

namespace UserInterface.Menus.Results
{
    public class ProgressAnim : MovieClip, IFastAccess
    {
        public TotalXPAnim TotalXPAnim { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public ProgressLevel ProgressLevel { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        private Action complete;
        private bool shownLevelUp;
    }
}
