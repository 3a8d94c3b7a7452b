using System;
using System.Linq;

namespace Game
{
    /// <summary>
    /// A game version "major.minor.patch.build": major and minor are its features (a profile saved by
    /// another feature version is migrated); two versions are equal when their full text is.
    /// </summary>
    public struct GameVersion : IEquatable<GameVersion>
    {
        readonly int[] parts;

        GameVersion(string fullVersion)
        {
            FullVersion = fullVersion ?? string.Empty;
            parts = FullVersion.Split('.').Select(x => int.TryParse(x, out int n) ? n : 0).ToArray();
        }

        public string FullVersion { get; }

        int Part(int index)
        {
            return parts != null && index < parts.Length ? parts[index] : 0;
        }

        /// <summary>Compares the features (major, then minor) of the two versions.</summary>
        public int FeaturesCompareTo(GameVersion other)
        {
            int major = Part(0).CompareTo(other.Part(0));
            return major != 0 ? major : Part(1).CompareTo(other.Part(1));
        }

        public static explicit operator GameVersion(string fullVersion)
        {
            return new GameVersion(fullVersion);
        }

        public bool Equals(GameVersion other)
        {
            return FullVersion == other.FullVersion;
        }

        public override bool Equals(object obj)
        {
            return obj is GameVersion other && Equals(other);
        }

        public override int GetHashCode()
        {
            return (FullVersion ?? string.Empty).GetHashCode();
        }

        public static bool operator ==(GameVersion a, GameVersion b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(GameVersion a, GameVersion b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return FullVersion;
        }
    }
}
