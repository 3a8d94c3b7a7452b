using System;

namespace Game
{
    public static class EnumExtensions
    {
        /// <summary>The value named by the text; the type's default when it names none.</summary>
        public static T EnumTryParse<T>(string text) where T : struct, Enum
        {
            return Enum.TryParse(text, out T value) ? value : default;
        }
    }
}
