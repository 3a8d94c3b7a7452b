// Stand-in: the marks of the engine's aspect weaver (Ixtarex.Aspects). The weaver that reads them
// is not here; each mark keeps the values it is given.
using System;

namespace Ixtarex.Aspects
{
    /// <summary>Kinds of aspect classes.</summary>
    public static class Aspect
    {
        public enum Type { Default, Singleton }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AspectAttribute : Attribute
    {
        public AspectAttribute() { }
        public AspectAttribute(Aspect.Type type) { Type = type; }
        public Aspect.Type Type { get; }
    }

    /// <summary>The platform features a member may need.</summary>
    public enum PlatformFeatures { None, DashAccessPoint, IntroVideo, StopIntroVideo, RateUs }

    /// <summary>The member runs only where the platform supports the feature.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class IfSupportsAttribute : Attribute
    {
        public IfSupportsAttribute(PlatformFeatures feature) { Feature = feature; }
        public PlatformFeatures Feature { get; }
    }

    public enum ScriptingStyle { MonoBehaviour, ScriptableObject }

    [AttributeUsage(AttributeTargets.All)]
    public class ConfigTypeScriptingStyleAttribute : Attribute
    {
        public ConfigTypeScriptingStyleAttribute(ScriptingStyle style) { Style = style; }
        public ScriptingStyle Style { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class DataSourceAttribute : Attribute
    {
        public DataSourceAttribute(string source, string key) { Source = source; Key = key; }
        public string Source { get; }
        public string Key { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AdviceAttribute : Attribute
    {
        public AdviceAttribute(Type aspect, params object[] args) { Aspect = aspect; Args = args; }
        public Type Aspect { get; }
        public object[] Args { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AfterAspectAttribute : Attribute
    {
        public AfterAspectAttribute(string aspect) { Aspect = aspect; }
        public string Aspect { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class CaresAboutAttribute : Attribute
    {
        public CaresAboutAttribute(Type change) { Change = change; }
        public Type Change { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ImplementsFastAccessAttribute : Attribute
    {
        public ImplementsFastAccessAttribute(Type type) { Type = type; }
        public Type Type { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(Type type) { Type = type; }
        public Type Type { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class MutableAttribute : Attribute
    {
        public MutableAttribute() { }
        public MutableAttribute(bool mutable) { Mutable = mutable; }
        public bool Mutable { get; } = true;
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VariableAttribute : Attribute
    {
        public VariableAttribute(bool exposed, string name) { Exposed = exposed; Name = name; }
        public bool Exposed { get; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VisibleIfNotAttribute : Attribute
    {
        public VisibleIfNotAttribute(string condition) { Condition = condition; }
        public string Condition { get; }
    }

    /// <summary>Where in the order of accessors a member goes.</summary>
    public enum Level { First, Last }

    [AttributeUsage(AttributeTargets.All)]
    public class AccessibleAttribute : Attribute
    {
        public AccessibleAttribute(Level level) { Level = level; }
        public Level Level { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class InjectComponentAttribute : Attribute
    {
        public int AspectLink { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class LocateComponentAttribute : Attribute
    {
        public LocateComponentAttribute(Type type) { Type = type; }
        public Type Type { get; }
        public bool InitAsDefault { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VertexColorAttribute : Attribute
    {
        public VertexColorAttribute(int channel) { Channel = channel; }
        public int Channel { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DocumentationAttribute : Attribute
    {
        public DocumentationAttribute(string text) { Text = text; }
        public string Text { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PlatformTypeAttribute : Attribute
    {
        public PlatformTypeAttribute(string platform, string type, int order) { Platform = platform; Type = type; Order = order; }
        public string Platform { get; }
        public string Type { get; }
        public int Order { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DefaultFastValueAttribute : Attribute
    {
        public DefaultFastValueAttribute(int value) { Value = value; }
        public int Value { get; }
    }

    /// <summary>Sent reliably to the other end when set (see SyncReliableAttribute in Ixtarex.Engine).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class SynchronizeReliableAttribute : Attribute
    {
        public enum DirtyAttributeMode { NotifyAfterSetFunction, NotifyBeforeSetFunction }

        public SynchronizeReliableAttribute(bool initial, int period, DirtyAttributeMode mode) { Initial = initial; Period = period; Mode = mode; }
        public bool Initial { get; }
        public int Period { get; }
        public DirtyAttributeMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.All)] public class ReplaceMethodAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class ExposeVarAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class GenerateFastAccessAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class TraceableAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class ComposerAnalyzedAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class FastAccessProviderAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class AspectComponentAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class InjectAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class ReplaceableAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class PropertyOverrideAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class AnimationClipAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class FastAccessByStringAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class SynchronizableAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class AspectClassAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class FastValueAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All)] public class TranslateAttribute : Attribute { }

    /// <summary>A mark the weaver reads on a member that jumps to a frame label.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class GoToAttribute : Attribute
    {
    }
}
