// Stand-in: the key of a woven class's fast access map, "[Assembly.dll]Full.Type" and a member name.
using System;

namespace Ixtarex.Aspects
{
    public struct FastTokenKey : IEquatable<FastTokenKey>
    {
        public FastTokenKey(string typeName, string memberName)
        {
            TypeName = typeName;
            MemberName = memberName;
        }

        /// <summary>The declaring type, as "[Assembly.dll]Full.Type.Name".</summary>
        public string TypeName { get; }

        public string MemberName { get; }

        public bool Equals(FastTokenKey other)
        {
            return TypeName == other.TypeName && MemberName == other.MemberName;
        }

        public override bool Equals(object obj)
        {
            return obj is FastTokenKey other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(TypeName, MemberName);
        }

        public override string ToString()
        {
            return TypeName + "." + MemberName;
        }
    }
}
