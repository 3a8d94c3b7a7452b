// Stand-in: marks of Ixtarex.Util that the engine's editor, visitors and serializer read. Each mark
// keeps the values it is given.
using System;

namespace Ixtarex.Util
{
    /// <summary>A method, property or field that the engine's visitor reaches by token.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VisitableMethodAttribute : Attribute
    {
        public int Token { get; set; }
        public int Level { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VisitablePropertyAttribute : VisitableMethodAttribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VisitableFieldAttribute : VisitableMethodAttribute
    {
        public int Index { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class EnabledIfNotAttribute : Attribute
    {
        public EnabledIfNotAttribute(string condition) { Condition = condition; }
        public string Condition { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AllowNullAttribute : Attribute
    {
        public AllowNullAttribute() : this(true) { }
        public AllowNullAttribute(bool allow) { Allow = allow; }
        public bool Allow { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AllowNullItemAttribute : AllowNullAttribute
    {
        public AllowNullItemAttribute(bool allow) : base(allow) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AllowEmptyAttribute : Attribute
    {
        public AllowEmptyAttribute(bool allow) { Allow = allow; }
        public bool Allow { get; }
    }

    /// <summary>The value a field starts with in the editor.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class InitializedFieldAttribute : Attribute
    {
        public InitializedFieldAttribute(object value) { Value = value; }
        public object Value { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class InitializedLocalFieldAttribute : Attribute
    {
        public InitializedLocalFieldAttribute(string name) { Name = name; }
        public InitializedLocalFieldAttribute(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    /// <summary>Where an attached object is put.</summary>
    public static class AttachmentAttribute
    {
        public enum Mode { Local, LocalInParent, World }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AttachmentsAttribute : Attribute
    {
        public AttachmentsAttribute(AttachmentAttribute.Mode mode, Type type) { Mode = mode; Type = type; }
        public AttachmentAttribute.Mode Mode { get; }
        public Type Type { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ListAttribute : Attribute
    {
        public ListAttribute(bool ordered, bool unique) { Ordered = ordered; Unique = unique; }
        public bool Ordered { get; }
        public bool Unique { get; }
    }

    [AttributeUsage(AttributeTargets.All)] public class SerializeAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class InfoTextAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class TextureAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class ComposableAttribute : Attribute { }
}
