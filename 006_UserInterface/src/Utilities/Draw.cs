/*
 * Class with an empty NoInlining constructor; the using alias lets the file spell the engine's
 * Textfield type as TextField.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using System.Runtime.CompilerServices;
using TextField = Ixtarex.Engine.UI.Flash.Text.Textfield;

namespace UserInterface.Utilities
{
    public class Draw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Draw()
        {
        }
    }
}
