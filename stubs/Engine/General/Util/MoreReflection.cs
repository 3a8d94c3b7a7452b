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

        /// <summary>The type of that (assembly-qualified or full) name in the application's assemblies, or null.</summary>
        public static Type GetType(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            return Type.GetType(name) ?? GetApplicationAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }

        public static bool IsEnum(Type type)
        {
            return type != null && type.IsEnum;
        }

        /// <summary>The type's full name and its assembly's simple name, which Type.GetType reads back.</summary>
        public static string GetShortAssemblyQualifiedName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        private static bool IsRuntimeAssembly(string name)
        {
            return name == "mscorlib" || name == "netstandard" || name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft.", StringComparison.Ordinal);
        }
    }
}
