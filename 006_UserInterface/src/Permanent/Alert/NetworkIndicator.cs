/*
 * MovieClip subclass with only a public parameterless constructor, so it can be built without
 * arguments.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Degradation;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Permanent.Alert
{
    public class NetworkIndicator : MovieClip
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NetworkIndicator()
        {
        }
    }
}
