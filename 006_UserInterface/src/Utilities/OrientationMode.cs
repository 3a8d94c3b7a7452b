/*
 * Class with just an empty constructor marked NoInlining.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Utilities
{
    public class OrientationMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrientationMode()
        {
        }
    }
}
