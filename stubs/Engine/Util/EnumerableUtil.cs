// Stand-in: small helpers of the engine's utility library: an empty sequence for a null one, and an
// exception written to the engine log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Util
{
    public static class EnumerableUtil
    {
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }
    }

    public static class ExceptionUtil
    {
        public static void LogException(this Exception exception)
        {
            Ixtarex.Engine.Log.Error("{0}", exception);
        }
    }
}
