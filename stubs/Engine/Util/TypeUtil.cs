// Stand-in: the engine's type lookup by name, in the loaded assemblies (full name, else simple name).
using System;
using System.Linq;

namespace Ixtarex.Util
{
    public static class TypeUtil
    {
        public static Type GetType(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            return assemblies.Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                ?? assemblies.SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .FirstOrDefault(t => t.Name == name);
        }
    }
}
