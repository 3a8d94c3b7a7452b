// Stand-in: the engine's name of a template property.
using System;

namespace Ixtarex.Templates
{
    public partial struct TName : IEquatable<TName>
    {
        public TName(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static explicit operator TName(string name) { return new TName(name); }

        public bool Equals(TName o) { return Name == o.Name; }
        public override bool Equals(object obj) { return obj is TName n && Equals(n); }
        public override int GetHashCode() { return Name?.GetHashCode() ?? 0; }
        public override string ToString() { return Name; }
    }
}
