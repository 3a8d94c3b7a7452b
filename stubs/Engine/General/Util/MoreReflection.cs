// Stand-in: the engine's reflection helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixtarex.Util
{
    public static partial class MoreReflection
    {
        /// <summary>The loaded assemblies of the application: all but the runtime's and the
        /// dynamic ones.</summary>
        public static IEnumerable<Assembly> GetApplicationAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && !IsRuntimeAssembly(a.GetName().Name)).ToList();
        }

        private static bool IsRuntimeAssembly(string name)
        {
            return name == "mscorlib" || name == "netstandard" || name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft.", StringComparison.Ordinal);
        }
    }
}
