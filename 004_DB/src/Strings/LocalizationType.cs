using System;

namespace Strings
{
    /// <summary>
    /// A generated table of text ids: the tables it builds on, the types that make it up, how many ids it holds, the
    /// hash of the text source it was generated from, and its name. The ids themselves are the tables' properties.
    /// </summary>
    public class LocalizationType
    {
        public LocalizationType(LocalizationType[] dependencies, Type[] types, int count, int hash, string name)
        {
            Dependencies = dependencies;
            Types = types;
            Count = count;
            Hash = hash;
            Name = name;
        }

        public LocalizationType[] Dependencies { get; }

        public Type[] Types { get; }

        public int Count { get; }

        public int Hash { get; }

        public string Name { get; }
    }
}
