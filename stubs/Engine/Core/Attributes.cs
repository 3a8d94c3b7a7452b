// Stand-in: attributes that the engine reads off the code's types and members.
using System;

namespace Ixtarex.Templates
{
    [Flags]
    public enum Permission
    {
        None = 0,
        Self = 1,
        Client = 2,
        Server = 4,
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TemplateIgnoreAttribute : Attribute
    {
        public bool Ignore { get; }
        public TemplateIgnoreAttribute() : this(true) { }
        public TemplateIgnoreAttribute(bool ignore) { Ignore = ignore; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class VertexPositionAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class VertexTextureAttribute : Attribute
    {
        public int Channel { get; }
        public VertexTextureAttribute(int channel) { Channel = channel; }
    }
}

namespace Ixtarex.Engine
{
    public enum DirtyAttributeMode
    {
        Clear,
        DontClear,
        UpdateImmediately,
    }
}

namespace Ixtarex.Util
{
    /// <summary>Keeps a member from being stripped by the linker.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
    }

    /// <summary>The systems or types that the marked one (a class, or a component's field) needs first.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field, AllowMultiple = true)]
    public class DependsOnAttribute : Attribute
    {
        public Type[] Types { get; }
        public DependsOnAttribute(params Type[] types) { Types = types; }
    }
}

namespace Ixtarex.Engine
{
    using Ixtarex.Templates;

    /// <summary>Whether a component or provider stays when its world runs without display.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class KeepInHeadlessModeAttribute : Attribute
    {
        public bool Keep { get; }
        public KeepInHeadlessModeAttribute(bool isKeep = true) { Keep = isKeep; }
    }

    /// <summary>Marks a method that is called at the other end: who may call it and who runs it.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RemoteAttribute : Attribute
    {
        /// <summary>The ends of a connection.</summary>
        [Flags]
        public enum Permission
        {
            None = 0,
            Self = 1,
            Client = 2,
            Server = 4,
            Owner = 8,
            Authority = 16,
            Remote = 32,
            BaseServer = 64,
            Any = Self | Client | Server | Owner,
            Anyone = Any,
            Everyone = Any,
        }

        public Permission Callers { get; }
        public Permission Receivers { get; }
        public bool Reliable { get; }
        public bool Cached { get; }
        public Permission Authority { get; set; }
        public Permission Default { get; set; }
        public RemoteAttribute() : this(Permission.Self | Permission.Client | Permission.Server, Permission.Client | Permission.Server) { }
        public RemoteAttribute(Permission callers, Permission receivers, bool reliability = true, bool cached = false)
        {
            Callers = callers;
            Receivers = receivers;
            Reliable = reliability;
            Cached = cached;
        }
    }

    /// <summary>Marks a value that is sent reliably to the other end when it changes.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SyncReliableAttribute : Attribute
    {
        public bool Initial { get; }
        public int Priority { get; }
        public DirtyAttributeMode Mode { get; }
        public SyncAttribute.DirtyAttributeMode SyncMode { get; }
        public object Argument { get; }
        public SyncReliableAttribute(bool initial, int priority, DirtyAttributeMode mode)
        {
            Initial = initial;
            Priority = priority;
            Mode = mode;
        }
        public SyncReliableAttribute(bool initial = false, int period = -1, SyncAttribute.DirtyAttributeMode dirtyMode = SyncAttribute.DirtyAttributeMode.OnChanged, object argument = null)
        {
            Initial = initial;
            Priority = period;
            SyncMode = dirtyMode;
            Argument = argument;
        }
    }

    /// <summary>The assemblies the engine looks up components in.</summary>
    public class ComponentAssemblies
    {
    }
}
