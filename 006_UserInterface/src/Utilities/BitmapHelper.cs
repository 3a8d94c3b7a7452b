/*
 * Class whose only member is an empty NoInlining constructor; the using alias maps Object to the
 * engine's InAs3 Object type.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.Websystem;
using Ixtarex.Util.Content;
using Object = Ixtarex.Engine.UI.Flash.InAs3.Type.Object;

namespace UserInterface.Utilities
{
    public class BitmapHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BitmapHelper()
        {
        }
    }
}
