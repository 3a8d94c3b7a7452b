// Stand-in: the engine's runtime helpers that the code calls.
using System;
using System.Collections.Generic;

namespace Ixtarex.Util
{
    public static class MoreRuntime
    {
        /// <summary>Compares native handles by value.</summary>
        public static readonly IEqualityComparer<IntPtr> IntPtrEqualityComparer = EqualityComparer<IntPtr>.Default;
    }
}
