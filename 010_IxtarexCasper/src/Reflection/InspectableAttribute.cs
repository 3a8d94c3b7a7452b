/*
 * Defines an attribute that can mark classes, methods and properties with an optional category and
 * name. Both constructor arguments default to null, so it can also be applied bare as
 * [Inspectable].
 */
using System;
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Reflection
{
    /// <summary>
    /// AllowMultiple is left at its default of false, so each class, method or property can carry
    /// at most one of these.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property)]
    public class InspectableAttribute : Attribute
    {
        private readonly string _name;
        private readonly string _category;

        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string Category { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InspectableAttribute(string category = null, string name = null) { }
    }
}
