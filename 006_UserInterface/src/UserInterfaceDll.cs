/*
 * Class whose only member is an empty parameterless constructor marked NoInlining.
 */
using System.Runtime.CompilerServices;

namespace UserInterface
{
    public class UserInterfaceDll
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserInterfaceDll()
        {
        }
    }
}
