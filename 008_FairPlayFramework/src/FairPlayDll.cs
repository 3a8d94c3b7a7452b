/*
 * Declares a public class whose only member is an empty parameterless constructor marked not to be
 * inlined.
 */
using System.Runtime.CompilerServices;

namespace FairPlayFramework;

public class FairPlayDll
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public FairPlayDll()
    {
    }
}
