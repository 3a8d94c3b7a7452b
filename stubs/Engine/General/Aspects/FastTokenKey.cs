// Stand-in: the key of a member in a type's FastAccess map (its name, and for methods the kind,
// argument count and signatures); compared by value.
using System;
using System.Linq;

namespace Ixtarex.Aspects
{
    public partial struct FastTokenKey : IEquatable<FastTokenKey>
    {
        public const int kField = 0;
        public const int kMethod = 1;

        public FastTokenKey(string name) : this(name, null, kField, 0, null) { }

        /// <summary>A field's key: its declaring type ("[Assembly.dll]Full.Type") and its name.</summary>
        public FastTokenKey(string type, string name) : this(name, type, kField, 0, null) { }

        public FastTokenKey(string name, int kind) : this(name, null, kind, 0, null) { }

        public FastTokenKey(string name, int kind, int argumentCount) : this(name, null, kind, argumentCount, null) { }

        public FastTokenKey(string name, int kind, int argumentCount, string[] signatures) : this(name, null, kind, argumentCount, signatures) { }

        /// <summary>A method's key by its return type and argument types.</summary>
        [System.Runtime.CompilerServices.OverloadResolutionPriority(-1)]
        public FastTokenKey(string name, Type returnType, params Type[] argumentTypes)
            : this(name, null, kMethod, argumentTypes.Length, new[] { returnType }.Concat(argumentTypes).Select(t => t.FullName).ToArray()) { }

        /// <summary>A key by the token and level it stands for, where there is no name.</summary>
        public FastTokenKey(int token, int level) : this(null, null, token, level, null) { }

        /// <summary>A key by the token, in the scope named (the type's own: "").</summary>
        public FastTokenKey(int token, string scope) : this(scope, null, token, 0, null) { }

        private FastTokenKey(string name, string type, int kind, int argumentCount, string[] signatures)
        {
            Name = name;
            Type = type;
            Kind = kind;
            ArgumentCount = argumentCount;
            Signatures = signatures;
        }

        public string Name { get; }
        public string Type { get; }
        public int Kind { get; }
        public int ArgumentCount { get; }
        public string[] Signatures { get; }

        public bool Equals(FastTokenKey o)
        {
            return Name == o.Name && Type == o.Type && Kind == o.Kind && ArgumentCount == o.ArgumentCount
                && (Signatures ?? new string[0]).SequenceEqual(o.Signatures ?? new string[0]);
        }

        public override bool Equals(object obj) { return obj is FastTokenKey k && Equals(k); }

        public override int GetHashCode() { return HashCode.Combine(Name, Type, Kind, ArgumentCount); }

        public static bool operator ==(FastTokenKey a, FastTokenKey b) { return a.Equals(b); }
        public static bool operator !=(FastTokenKey a, FastTokenKey b) { return !a.Equals(b); }

        public override string ToString() { return Type == null ? Name : Type + "." + Name; }
    }
}
