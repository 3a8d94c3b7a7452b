// Stand-in: the engine template system's per-instance overrides: which properties of an object (a component or
// a game object) hold their own value instead of the template's.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Ixtarex.Templates
{
    public static class TemplatableExtensions
    {
        private static readonly ConditionalWeakTable<object, HashSet<string>> overridden = new ConditionalWeakTable<object, HashSet<string>>();

        public static void SetPropertyOverriden(this object target, string propertyName, bool isOverriden)
        {
            var names = overridden.GetOrCreateValue(target);
            if (isOverriden)
                names.Add(propertyName);
            else
                names.Remove(propertyName);
        }
    }
}
