/*
 * Declares a public class whose only member is an empty parameterless constructor marked never to
 * be inlined.
 */
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper
{
    public class CasperDll
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public CasperDll() { }
    }
}
