// Stand-in: the engine's mark of a generated LocId property with its numeric id; LocIdsPopulator
// sets each marked static LocId property of a class to the id its mark names.
using System;
using System.Reflection;

namespace Ixtarex.Engine
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class LocIdAttribute : Attribute
    {
        public LocIdAttribute(int id) { Id = id; }

        public int Id { get; }
    }

    public static class LocIdsPopulator
    {
        public static void Populate(object owner)
        {
            var type = owner as Type ?? owner.GetType();
            const BindingFlags all = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var p in type.GetProperties(all))
            {
                var mark = p.GetCustomAttribute<LocIdAttribute>();
                if (mark != null && p.PropertyType == typeof(LocId) && p.SetMethod != null)
                    p.SetValue(p.SetMethod.IsStatic ? null : owner, new LocId(mark.Id));
            }
            foreach (var f in type.GetFields(all))
            {
                var mark = f.GetCustomAttribute<LocIdAttribute>();
                if (mark != null && f.FieldType == typeof(LocId))
                    f.SetValue(f.IsStatic ? null : owner, new LocId(mark.Id));
            }
        }
    }
}
